/*
 * Drives the contatos page over HTTP the way a browser would, and checks both the HTML it returns
 * and the Contatos table read directly through Npgsql. Each test starts from empty tables, seeds
 * rows with Store or raw SQL, opens the page with a mode and key in the query string, and then
 * posts events with Press. Page keeps the last response's address, HTML and input fields, and
 * Press posts those fields back with the typed values. Values the server keeps in those fields,
 * such as Gx_mode, therefore carry from one step to the next. Every test empties the same tables,
 * so the tests rely on xUnit running the methods of one class one after another.
 */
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
   /// <summary>
   /// PORT falls back to 8080 when it is unset, and the trailing slash lets page addresses be
   /// appended directly.
   /// </summary>
   static readonly string Site = "http://127.0.0.1:" + ( Environment.GetEnvironmentVariable( "PORT" ) ?? "8080" ) + "/";
   /// <summary>
   /// Read once from the add element named Default, with the path taken relative to the directory
   /// the tests run in; First throws if no such entry exists.
   /// </summary>
   static readonly string Connection = XDocument.Load( "../../../../web/web.config" ).Descendants( "add" )
      .First( e => (string)e.Attribute( "name" ) == "Default" ).Attribute( "connectionString" ).Value;
   /// <summary>
   /// xUnit builds a new instance for each test, so each test gets its own client, which Dispose
   /// releases.
   /// </summary>
   readonly HttpClient client = new HttpClient( );

   public ContatosTests( )
   {
      // Runs before every test; truncating the three tables that reference Contatos in the same
      // statement lets them all empty together.
      Sql( "TRUNCATE Contatos, ULTCON, Abordagem, ContAgenda" );
   }

   public void Dispose( ) => client.Dispose( );

   // A page as the browser has it: its address, its text and the fields that it posts.
   class Page
   {
      public string Url, Html;
      public Dictionary<string, string> Fields = new Dictionary<string, string>( );
      public string Text => HttpUtility.HtmlDecode( Html );
      /// <summary>
      /// Takes the first value attribute after the id inside the same tag, so it assumes id is
      /// written before value; an element that is not found gives an empty string, because a failed
      /// match's group value is empty.
      /// </summary>
      public string Value( string id ) => HttpUtility.HtmlDecode( Regex.Match( Html, "id=\"" + id + "\"[^>]*value=\"([^\"]*)\"" ).Groups[1].Value );
      /// <summary>
      /// True when the word disabled follows the id inside the same tag.
      /// </summary>
      public bool Disabled( string id ) => Regex.IsMatch( Html, "id=\"" + id + "\"[^>]*disabled" );
   }

   Page Open( string address )
   {
      // Blocks on the result, so each request finishes before the test goes on.
      return Read( client.GetAsync( Site + address ).Result );
   }

   Page Read( HttpResponseMessage response )
   {
      // Url is the request's final address, so after a redirect it is the page landed on, which
      // tests use to check the return to the insert form; a status code outside the success range
      // throws and fails the test.
      var page = new Page { Url = response.RequestMessage.RequestUri.ToString( ), Html = response.EnsureSuccessStatusCode( ).Content.ReadAsStringAsync( ).Result };
      // Only inputs written as name followed by value are collected, and a later duplicate name
      // overwrites an earlier one; these become the fields that Press posts.
      foreach ( Match input in Regex.Matches( page.Html, "<input [^>]*name=\"([^\"]*)\" value=\"([^\"]*)\">" ) )
         page.Fields[input.Groups[1].Value] = HttpUtility.HtmlDecode( input.Groups[2].Value );
      return page;
   }

   // Types the given fields and presses the button of the event.
   Page Press( Page page, string evt, params string[] typed )
   {
      // The copy leaves the page's own fields untouched, and EVENT names the button that was
      // pressed.
      var fields = new Dictionary<string, string>( page.Fields ) { ["EVENT"] = evt };
      // typed holds name/value pairs; with an odd count the last name has no value, and indexing
      // it throws.
      for ( int i = 0; i < typed.Length; i += 2 )
         fields[typed[i]] = typed[i + 1];
      // Posts back to the page's own address, query string included, so the mode and key go along.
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
      // The INSERT has no column list, so the values follow the table's column order; tests read
      // by position: 2 is the name, 15 the city, 19 the distance, 20 to 22 the columns left empty,
      // false or set to the current time by the form, 24 the status and 25 the agenda date.
      object[] values = { key, "Loja 1", nome, "81", "3333-1111", "3333-2222", "82", "9999-0000", "-8.05,-34.9", "Rua do Sol", "100", complemento,
         "ana@exemplo.br", "123.456.789-00", "50000-000", " Recife ", "PE", "T", "C", distancia, DBNull.Value, new DateTime( 2026, 1, 2, 3, 4, 5 ), true, "U7", (short)3, new DateTime( 2026, 2, 1 ) };
      // Builds one placeholder per value, for example "@p0, @p1, @p2" for three values.
      Sql( "INSERT INTO Contatos VALUES (" + string.Join( ", ", values.Select( ( v, i ) => "@p" + i ) ) + ")", values );
   }

   /// <summary>
   /// Null when the key is absent; SingleOrDefault throws if more than one row matches.
   /// </summary>
   static object[] Row( string key ) => Sql( "SELECT * FROM Contatos WHERE ContatosCod = @p0", key ).SingleOrDefault( );

   [Fact]
   public void OpensAnEmptyFormForANewContactAndCancelLeavesIt( )
   {
      // The mode comes first, then the key after the comma, which is empty here.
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

   [Fact]
   public void AddsContactsOneAfterAnotherFromTheSameForm( )
   {
      Page form = Open( "contatos.aspx" );
      // The agenda date is typed day first, and row[25] later shows it stored with the 5th as the
      // day and November as the month. After the save the form is empty again and still in insert
      // mode.
      form = Press( form, "ENTER", "CONTATOSCOD", "C1", "CONTATOSNOME", "Bia", "CONTATOSDISTANCIA", "1.5", "CONTATOSULTAGENDA", "05/11/2026" );
      Assert.Contains( "Dados incluídos com sucesso.", form.Text );
      Assert.Equal( "", form.Value( "CONTATOSCOD" ) );
      Assert.Equal( "", form.Value( "CONTATOSNOME" ) );
      Assert.Equal( "INS", form.Fields["Gx_mode"] );
      form = Press( form, "ENTER", "CONTATOSCOD", "C2", "CONTATOSNOME", "Caio", "CONTATOSCIDADE", "Olinda" );
      Assert.Contains( "Dados incluídos com sucesso.", form.Text );
      object[] first = Row( "C1" ), second = Row( "C2" );
      Assert.Equal( new object[] { "Bia", "1.5", new DateTime( 2026, 11, 5 ) }, new[] { first[2], first[19], first[25] } );
      // Columns that the form does not show get an empty string, false and 0, and the timestamp in
      // column 21 is set to the current time.
      Assert.Equal( new object[] { "Caio", "Olinda", "", false, (short)0 }, new[] { second[2], second[15], second[20], second[22], second[24] } );
      Assert.InRange( (DateTime)second[21], DateTime.Now.AddMinutes( -1 ), DateTime.Now );
   }

   [Fact]
   public void RefusesAKeyThatIsTaken( )
   {
      Store( "C1" );
      // Posts a key that Store has already used; the form keeps what was typed, and the row stays
      // unchanged.
      Page form = Press( Open( "contatos.aspx?INS," ), "ENTER", "CONTATOSCOD", "C1", "CONTATOSNOME", "Outra" );
      Assert.Contains( "Já existe um registro com esta chave.", form.Text );
      Assert.Equal( "C1", form.Value( "CONTATOSCOD" ) );
      Assert.Equal( "Outra", form.Value( "CONTATOSNOME" ) );
      Assert.Equal( "Ana", Row( "C1" )[2] );
   }

   [Fact]
   public void ShowsAStoredContactWithItsKeyLocked( )
   {
      Store( "C1" );
      // The city keeps its surrounding blanks in the field, and the date is shown as dd/MM/yyyy.
      Page form = Open( "contatos.aspx?DSP,C1" );
      Assert.Equal( new[] { "C1", "Ana", "Rua do Sol", " Recife ", "01/02/2026" }, new[] { form.Value( "CONTATOSCOD" ), form.Value( "CONTATOSNOME" ), form.Value( "CONTATOSENDERECO" ), form.Value( "CONTATOSCIDADE" ), form.Value( "CONTATOSULTAGENDA" ) } );
      Assert.True( form.Disabled( "CONTATOSCOD" ) );
      Assert.True( form.Disabled( "BTNTRN_ENTER" ) );
      Assert.Contains( "Distância: 350.0m", form.Text );
      // A key with no row gives a form with an empty name.
      Assert.Empty( Open( "contatos.aspx?DSP,C9" ).Value( "CONTATOSNOME" ) );
   }

   [Fact]
   public void DerivesTheFullAddressAndTheDistanceText( )
   {
      // A distance below 1 is shown in metres with one decimal (0.35 gives 350.0m), while 1 and
      // above stay in km as stored, so 1 gives "1 km". The address joins street and number with "
      // ,", then the complement, then the postal code with the trimmed city and the state; an
      // empty complement leaves an empty line.
      Store( "C1", distancia: "0.35" );
      Store( "C2", distancia: "2.5", complemento: "" );
      Store( "C3", distancia: "1" );
      Page near = Open( "contatos.aspx?DSP,C1" ), far = Open( "contatos.aspx?DSP,C2" );
      Assert.Contains( ">Distância: 350.0m<", near.Text );
      Assert.Contains( ">Rua do Sol ,100\nApto 2\n50000-000 Recife/PE<", near.Text );
      Assert.Contains( ">Distância: 2.5 km<", far.Text );
      Assert.Contains( ">Rua do Sol ,100\n\n50000-000 Recife/PE<", far.Text );
      Assert.Contains( ">Distância: 1 km<", Open( "contatos.aspx?DSP,C3" ).Text );
   }

   [Fact]
   public void ChangesAContactAndKeepsTheColumnsThatTheFormDoesNotShow( )
   {
      Store( "C1" );
      object[] before = Row( "C1" );
      Page form = Open( "contatos.aspx?UPD,C1" );
      // A successful change returns to the insert form.
      Page after = Press( form, "ENTER", "CONTATOSNOME", "Ana Maria", "CONTATOSDISTANCIA", "3" );
      Assert.EndsWith( "contatos.aspx?INS,", after.Url );
      object[] row = Row( "C1" );
      Assert.Equal( "Ana Maria", row[2] );
      Assert.Equal( "3", row[19] );
      // Every column except the two that were typed must come back unchanged.
      Assert.Equal( before.Where( ( v, i ) => i != 2 && i != 19 ), row.Where( ( v, i ) => i != 2 && i != 19 ) );
   }

   [Fact]
   public void RefusesAChangeToARowThatSomeoneElseChangedDeletedOrHolds( )
   {
      Store( "C1" );
      Page form = Open( "contatos.aspx?UPD,C1" );
      // A change after the form was opened, even to a column the form does not show, makes the
      // post count as a change by another user.
      Sql( "UPDATE Contatos SET ContatosStatus = @p0", (short)4 );
      Page after = Press( form, "ENTER", "CONTATOSNOME", "Nova" );
      Assert.Contains( "O registro de Contatos foi alterado por outro usuário.", after.Text );
      Assert.Equal( "Ana", Row( "C1" )[2] );

      form = Open( "contatos.aspx?UPD,C1" );
      using ( var other = new NpgsqlConnection( Connection ) )
      {
         other.Open( );
         // The open transaction keeps the row lock, so the page reports the row as locked instead
         // of saving; the lock ends when the connection is disposed.
         NpgsqlTransaction holding = other.BeginTransaction( );
         new NpgsqlCommand( "SELECT * FROM Contatos FOR UPDATE", other, holding ).ExecuteNonQuery( );
         Assert.Contains( "O registro de Contatos está bloqueado por outro usuário.", Press( form, "ENTER", "CONTATOSNOME", "Nova" ).Text );
      }
      Assert.Equal( "Ana", Row( "C1" )[2] );

      // The row is removed after the form fetched it.
      Sql( "DELETE FROM Contatos" );
      Assert.Contains( "O registro foi excluído por outro usuário.", Press( form, "ENTER", "CONTATOSNOME", "Nova" ).Text );
      Assert.Null( Row( "C1" ) );
   }

   [Fact]
   public void RefusesAChangeWhenTheKeyWasChangedAfterItWasFetched( )
   {
      Store( "C1" );
      Store( "C2" );
      // FIRST loads C1 into the form in update mode; typing C2 over the key is then refused, and
      // the form shows C1 again.
      Page form = Press( Open( "contatos.aspx?INS," ), "FIRST" );
      Page after = Press( form, "ENTER", "CONTATOSCOD", "C2", "CONTATOSNOME", "Nova" );
      Assert.Contains( "A chave foi alterada: busque o registro antes de alterá-lo.", after.Text );
      Assert.Equal( "C1", after.Value( "CONTATOSCOD" ) );
      Assert.Equal( new[] { "Ana", "Ana" }, new[] { Row( "C1" )[2], Row( "C2" )[2] } );
   }

   [Fact]
   public void DeletesAContact( )
   {
      Store( "C1" );
      Store( "C2" );
      Page after = Press( Open( "contatos.aspx?DLT,C1" ), "ENTER" );
      Assert.EndsWith( "contatos.aspx?INS,", after.Url );
      Assert.Null( Row( "C1" ) );
      Assert.NotNull( Row( "C2" ) );
   }

   [Fact]
   public void KeepsAContactThatOtherRowsPointAt( )
   {
      Store( "C1" );
      // One referencing row in each table; the delete must be refused and report each table.
      Sql( "INSERT INTO ULTCON VALUES (@p0, @p1)", 1, "C1" );
      Sql( "INSERT INTO Abordagem VALUES (@p0, @p1)", 1, "C1" );
      Sql( "INSERT INTO ContAgenda VALUES (@p0, @p1)", "C1", new DateTime( 2026, 3, 1 ) );
      Page after = Press( Open( "contatos.aspx?DLT,C1" ), "ENTER" );
      // The table names as the page's messages spell them.
      foreach ( string table in new[] { "Ultimos Contatos", "Abordagem", "ContAgenda" } )
         Assert.Contains( "há registros em " + table + " que o referenciam", after.Text );
      Assert.NotNull( Row( "C1" ) );
   }

   [Fact]
   public void DeleteEventRefusesAKeyChangedAfterItWasFetched( )
   {
      Store( "C1" );
      Store( "C2" );
      Page form = Press( Open( "contatos.aspx?INS," ), "FIRST" );
      // The first DELETE is refused because the key was changed, and pressing DELETE again with
      // the restored key deletes C1.
      Page after = Press( form, "DELETE", "CONTATOSCOD", "C2" );
      Assert.Contains( "A chave foi alterada: busque o registro antes de excluí-lo.", after.Text );
      Assert.Equal( "C1", after.Value( "CONTATOSCOD" ) );
      Assert.Equal( 2, Sql( "SELECT * FROM Contatos" ).Count );
      Assert.EndsWith( "contatos.aspx?INS,", Press( after, "DELETE" ).Url );
      Assert.Null( Row( "C1" ) );
   }

   [Fact]
   public void BrowsesTheContactsForwardAndBack( )
   {
      // The rows are stored out of key order, so the browse order checked below follows the keys,
      // not the order of insertion.
      Store( "C2", nome: "Bia" );
      Store( "C1", nome: "Ana" );
      Store( "C3", nome: "Caio" );
      Page form = Press( Open( "contatos.aspx?INS," ), "FIRST" );
      Assert.Equal( "Ana", form.Value( "CONTATOSNOME" ) );
      Assert.Equal( "UPD", form.Fields["Gx_mode"] );
      form = Press( form, "NEXT" );
      Assert.Equal( "C2", form.Value( "CONTATOSCOD" ) );
      form = Press( form, "NEXT" );
      Assert.Equal( "Caio", form.Value( "CONTATOSNOME" ) );
      form = Press( form, "PREVIOUS" );
      Assert.Equal( "Bia", form.Value( "CONTATOSNOME" ) );
      form = Press( form, "LAST" );
      Assert.Equal( "C3", form.Value( "CONTATOSCOD" ) );
      // After browsing, ENTER saves the row that is shown.
      Assert.EndsWith( "contatos.aspx?INS,", Press( form, "ENTER", "CONTATOSNOME", "Caio Lima" ).Url );
      Assert.Equal( "Caio Lima", Row( "C3" )[2] );
   }

   [Fact]
   public void BrowsingPastEitherEndKeepsTheContact( )
   {
      // With no rows at all, LAST gives the same message as running off either end.
      Assert.Contains( "Não há mais registros nesta direção.", Press( Open( "contatos.aspx?INS," ), "LAST" ).Text );
      Store( "C1" );
      Store( "C2" );
      // NEXT past the last row keeps C2 on the form.
      Page form = Press( Press( Open( "contatos.aspx?INS," ), "LAST" ), "NEXT" );
      Assert.Contains( "Não há mais registros nesta direção.", form.Text );
      Assert.Equal( "C2", form.Value( "CONTATOSCOD" ) );
      form = Press( Press( form, "FIRST" ), "PREVIOUS" );
      Assert.Contains( "Não há mais registros nesta direção.", form.Text );
      Assert.Equal( "C1", form.Value( "CONTATOSCOD" ) );
      Assert.Equal( "Ana", form.Value( "CONTATOSNOME" ) );
   }
}
