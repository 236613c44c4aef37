// Stand-in for the runtime's request context: messages, session, dates, the return to the caller
// and the request's one database transaction (PostgreSQL through Npgsql, connection "Default" of
// web.config). A small working replacement written from the page's calls.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Web;
using System.Web.SessionState;
using GeneXus.Data.NTier;
using GeneXus.Utils;
using Npgsql;

namespace GeneXus.Application
{
   public class GxContext
   {
      static readonly Dictionary<string, string> messages = new Dictionary<string, string>
      {
         ["GXM_getbeforeupd"] = "A chave foi alterada: busque o registro antes de alterá-lo.",
         ["GXM_getbeforedlt"] = "A chave foi alterada: busque o registro antes de excluí-lo.",
         ["GXM_recdeleted"] = "O registro foi excluído por outro usuário.",
         ["GXM_lock"] = "O registro de %1 está bloqueado por outro usuário.",
         ["GXM_waschg"] = "O registro de %1 foi alterado por outro usuário.",
         ["GXM_noupdate"] = "Já existe um registro com esta chave.",
         ["GXM_sucadded"] = "Dados incluídos com sucesso.",
         ["GXM_unexp"] = "Erro inesperado.",
         ["GXM_del"] = "O registro não pode ser excluído: há registros em %1 que o referenciam.",
         ["GXM_norectobrow"] = "Não há mais registros nesta direção.",
      };

      NpgsqlConnection connection;
      NpgsqlTransaction transaction;

      public HttpContext HttpContext;
      public LocalUtil localUtil = new LocalUtil( );
      public short nUserReturn;
      public string wjLoc = "";

      public GxContext( HttpContext httpContext )
      {
         HttpContext = httpContext;
      }

      public string GetMessage( string code, string language )
      {
         return GetMessage( code, new Object[0] );
      }

      public string GetMessage( string code, Object[] args )
      {
         string text;
         if ( ! messages.TryGetValue( code, out text ) )
            return code;
         for ( int i = 0; i < args.Length; i++ )
            text = text.Replace( "%" + ( i + 1 ), Convert.ToString( args[i] ) );
         return text;
      }

      public HttpSessionState GetSession( )
      {
         return HttpContext.Session;
      }

      // The request's transaction, begun by its first statement.
      public NpgsqlTransaction Transaction( )
      {
         if ( connection == null )
         {
            connection = new NpgsqlConnection( ConfigurationManager.ConnectionStrings["Default"].ConnectionString );
            connection.Open( );
            // A row that another transaction holds answers at once rather than waiting.
            new NpgsqlCommand( "SET lock_timeout = 1000", connection ).ExecuteNonQuery( );
         }
         if ( transaction == null )
            transaction = connection.BeginTransaction( );
         return transaction;
      }

      public void CommitDataStores( string name, DataStoreProvider provider )
      {
         transaction?.Commit( );
         transaction = null;
      }

      public void RollbackDataStores( string name, DataStoreProvider provider )
      {
         transaction?.Rollback( );
         transaction = null;
      }

      // At the end of the request: what was not committed is undone.
      public void CloseDataStores( )
      {
         connection?.Dispose( );
         connection = null;
         transaction = null;
      }
   }
}
