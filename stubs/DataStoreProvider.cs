// Stand-in for the runtime's data layer: runs a page's cursors over PostgreSQL through Npgsql in
// the request's transaction. A small working replacement written from the page's calls.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using GeneXus.Application;
using Npgsql;

namespace GeneXus.Data.NTier
{
   // A page's cursors by position: the SQL of each, with @p0, @p1, … for the parameters in the
   // order that the page passes them. A query lists one column for each buffer of its cursor.
   public abstract class DataStoreHelperBase
   {
      public abstract string[] getCursors( );
   }

   public class DataStoreProvider
   {
      public const int NotFound = 101, Duplicate = 1, Locked = 103;

      readonly GxContext context;
      readonly string[] statements;
      readonly Object[][] buffers;
      readonly List<Object[]>[] rows;
      readonly int[] position, status;

      public DataStoreProvider( GxContext context, DataStoreHelperBase helper, Object[][] buffers )
      {
         this.context = context;
         this.buffers = buffers;
         statements = helper.getCursors( );
         rows = new List<Object[]>[statements.Length];
         position = new int[statements.Length];
         status = new int[statements.Length];
      }

      public void execute( int cursor )
      {
         execute( cursor, new Object[0] );
      }

      // A query fills its buffers from its first row. A statement that fails is undone alone, so
      // the rest of the transaction stays usable.
      public void execute( int cursor, Object[] parameters )
      {
         NpgsqlTransaction transaction = context.Transaction( );
         var command = new NpgsqlCommand( statements[cursor], transaction.Connection, transaction );
         for ( int i = 0; i < parameters.Length; i++ )
            command.Parameters.AddWithValue( "p" + i, parameters[i] );
         transaction.Save( "statement" );
         try
         {
            status[cursor] = 0;
            if ( buffers[cursor].Length == 0 )
               command.ExecuteNonQuery( );
            else
            {
               rows[cursor] = new List<Object[]>( );
               using ( NpgsqlDataReader reader = command.ExecuteReader( ) )
                  while ( reader.Read( ) )
                  {
                     var row = new Object[reader.FieldCount];
                     reader.GetValues( row );
                     rows[cursor].Add( row );
                  }
               position[cursor] = -1;
               readNext( cursor );
            }
            transaction.Release( "statement" );
         }
         catch ( PostgresException e ) when ( e.SqlState == PostgresErrorCodes.UniqueViolation || e.SqlState == PostgresErrorCodes.LockNotAvailable )
         {
            transaction.Rollback( "statement" );
            status[cursor] = e.SqlState == PostgresErrorCodes.UniqueViolation ? Duplicate : Locked;
         }
      }

      public void readNext( int cursor )
      {
         List<Object[]> list = rows[cursor];
         if ( list == null || ++position[cursor] >= list.Count )
         {
            status[cursor] = NotFound;
            return;
         }
         Object[] row = list[position[cursor]];
         for ( int i = 0; i < row.Length; i++ )
         {
            var buffer = (Array)buffers[cursor][i];
            Type type = buffer.GetType( ).GetElementType( );
            buffer.SetValue( row[i] is DBNull ? ( type == typeof( string ) ? "" : Activator.CreateInstance( type ) ) : Convert.ChangeType( row[i], type ), 0 );
         }
      }

      public int getStatus( int cursor )
      {
         return status[cursor];
      }

      public void close( int cursor )
      {
         rows[cursor] = null;
      }
   }

   public class GxDataStore
   {
      public SmartCacheProvider SmartCacheProvider = new SmartCacheProvider( );
   }

   // Records when each table was last written.
   public class SmartCacheProvider
   {
      static readonly ConcurrentDictionary<string, DateTime> updated = new ConcurrentDictionary<string, DateTime>( );

      public void SetUpdated( string table )
      {
         updated[table] = DateTime.Now;
      }
   }
}
