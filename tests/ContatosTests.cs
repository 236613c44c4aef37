using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Web;
using System.Xml.Linq;
using Npgsql;
using Xunit;

// The contatos page as a user works it, through the host that run.sh starts on 127.0.0.1:$PORT,
// with the database checked through the connection setting of web/web.config.
public class ContatosTests : IDisposable
{
   static readonly string Site = "http://127.0.0.1:" + ( Environment.GetEnvironmentVariable( "PORT" ) ?? "8080" ) + "/";
   static readonly string Connection = XDocument.Load( "../../../../web/web.config" ).Descendants( "add" )
      .First( e => (string)e.Attribute( "name" ) == "Default" ).Attribute( "connectionString" ).Value;
   readonly HttpClient client = new HttpClient( );

   public ContatosTests( )
   {
      Sql( "TRUNCATE Contatos, ULTCON, Abordagem, ContAgenda" );
   }

   public void Dispose( ) => client.Dispose( );

   // A page as the browser has it: its address, its text and the fields that it posts.
   class Page
   {
      public string Url, Html;
      public Dictionary<string, string> Fields = new Dictionary<string, string>( );
      public string Text => HttpUtility.HtmlDecode( Html );
      public string Value( string id ) => HttpUtility.HtmlDecode( Regex.Match( Html, "id=\"" + id + "\"[^>]*value=\"([^\"]*)\"" ).Groups[1].Value );
      public bool Disabled( string id ) => Regex.IsMatch( Html, "id=\"" + id + "\"[^>]*disabled" );
   }

   Page Open( string address )
   {
      HttpResponseMessage response = client.GetAsync( Site + address ).Result;
      return Read( response );
   }

   Page Read( HttpResponseMessage response )
   {
      var page = new Page { Url = response.RequestMessage.RequestUri.ToString( ), Html = response.EnsureSuccessStatusCode( ).Content.ReadAsStringAsync( ).Result };
      foreach ( Match input in Regex.Matches( page.Html, "<input [^>]*name=\"([^\"]*)\" value=\"([^\"]*)\">" ) )
         page.Fields[input.Groups[1].Value] = HttpUtility.HtmlDecode( input.Groups[2].Value );
      return page;
   }

   // Types the given fields and presses the button of the event.
   Page Press( Page page, string evt, params string[] typed )
   {
      var fields = new Dictionary<string, string>( page.Fields ) { ["EVENT"] = evt };
      for ( int i = 0; i < typed.Length; i += 2 )
         fields[typed[i]] = typed[i + 1];
      return Read( client.PostAsync( page.Url, new FormUrlEncodedContent( fields ) ).Result );
   }

   static List<object[]> Sql( string sql, params object[] values )
   {
      using ( var connection = new NpgsqlConnection( Connection ) )
      {
         connection.Open( );
         var command = new NpgsqlCommand( sql, connection );
         for ( int i = 0; i < values.Length; i++ )
            command.Parameters.AddWithValue( "p" + i, values[i] );
         var rows = new List<object[]>( );
         using ( NpgsqlDataReader reader = command.ExecuteReader( ) )
            while ( reader.Read( ) )
            {
               var row = new object[reader.FieldCount];
               reader.GetValues( row );
               rows.Add( row );
            }
         return rows;
      }
   }

   // A contact stored as another program would, with the columns that the form does not show filled.
   static void Store( string key, string nome = "Ana", string distancia = "0.35", string complemento = "Apto 2" )
   {
      object[] values = { key, "Loja 1", nome, "81", "3333-1111", "3333-2222", "82", "9999-0000", "-8.05,-34.9", "Rua do Sol", "100", complemento,
         "ana@exemplo.br", "123.456.789-00", "50000-000", " Recife ", "PE", "T", "C", distancia, DBNull.Value, new DateTime( 2026, 1, 2, 3, 4, 5 ), true, "U7", (short)3, new DateTime( 2026, 2, 1 ) };
      Sql( "INSERT INTO Contatos VALUES (" + string.Join( ", ", values.Select( ( v, i ) => "@p" + i ) ) + ")", values );
   }

   static object[] Row( string key ) => Sql( "SELECT * FROM Contatos WHERE ContatosCod = @p0", key ).SingleOrDefault( );

   [Fact]
   public void OpensAnEmptyFormForANewContactAndCancelLeavesIt( )
   {
      Page form = Open( "contatos.aspx?INS," );
      Assert.Equal( "", form.Value( "CONTATOSCOD" ) );
      Assert.Equal( "", form.Value( "CONTATOSNOME" ) );
      Assert.False( form.Disabled( "CONTATOSCOD" ) );
      Assert.False( form.Disabled( "BTNTRN_ENTER" ) );
      Assert.True( form.Disabled( "BTNTRN_DELETE" ) );
      Page after = Press( form, "CANCEL", "CONTATOSCOD", "C1", "CONTATOSNOME", "Bia" );
      Assert.EndsWith( "contatos.aspx?INS,", after.Url );
      Assert.Empty( Sql( "SELECT * FROM Contatos" ) );
   }
}
