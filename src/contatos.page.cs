/*
 * Runs the contact form as a plain HTML page that posts back to itself. webExecute takes the mode
 * and key from the query string. On a POST it restores the page's state from hidden inputs and the
 * typed values from visible inputs, runs the standalone steps, then dispatches the pressed
 * button's EVENT; on a GET it loads the contact when a key is given. The request then either
 * redirects to the caller or renders the form. FieldText and SetField move values between the
 * private A and Z fields and the form by reflection, so field names in the tables must match
 * declared fields exactly.
 */
using System;
using System.Globalization;
using System.Reflection;
using System.Text;
using System.Web;
using System.Web.SessionState;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Utils;
namespace GeneXus.Programs {
   public partial class contatos : GXDataArea, System.Web.SessionState.IRequiresSessionState
   {
      // The fields on the form and their labels; each is posted under its attribute's name in upper case.
      static readonly string[,] FormFields = {
         {"A4ContatosCod", "Código"}, {"A63ContatosLoja", "Loja"}, {"A59ContatosNome", "Nome"},
         {"A64ContatosTelefone1", "Telefone 1"}, {"A82ContatosTelefone2", "Telefone 2"}, {"A66ContatosEndereco", "Endereço"},
         {"A67ContatosEndNum", "Número"}, {"A68ContatosComplemento", "Complemento"}, {"A81ContatosEmail", "E-mail"},
         {"A74ContatosCpfCnPj", "CPF/CNPJ"}, {"A69ContatosCEP", "CEP"}, {"A70ContatosCidade", "Cidade"}, {"A71ContatosUf", "UF"},
         {"A78ContatosDistancia", "Distância (km)"}, {"A35ContatosUltAgenda", "Última agenda (dd/mm/aaaa)"} };

      // What the page writes into the form to read back on a post outside insert mode: the Z values,
      // and the attributes that the form does not show.
      static readonly string[] StateFields = {
         "Z4ContatosCod", "Z63ContatosLoja", "Z59ContatosNome", "Z79ContatosDDD1", "Z64ContatosTelefone1", "Z82ContatosTelefone2",
         "Z80ContatosDDD2", "Z76ContatosFone2", "Z72ContatosLocalizacao", "Z66ContatosEndereco", "Z67ContatosEndNum",
         "Z68ContatosComplemento", "Z81ContatosEmail", "Z74ContatosCpfCnPj", "Z69ContatosCEP", "Z70ContatosCidade", "Z71ContatosUf",
         "Z75ContatosTipo", "Z77ContatosTipoCli", "Z78ContatosDistancia", "Z33ContatosCodCliPri", "Z73ContatosDtaUltAtu",
         "Z34ContatosVizinhanca", "Z32ContatosCodUsu", "Z83ContatosStatus", "Z35ContatosUltAgenda",
         "A79ContatosDDD1", "A80ContatosDDD2", "A76ContatosFone2", "A72ContatosLocalizacao", "A75ContatosTipo", "A77ContatosTipoCli",
         "A33ContatosCodCliPri", "n33ContatosCodCliPri", "A73ContatosDtaUltAtu", "A34ContatosVizinhanca", "n34ContatosVizinhanca",
         "A32ContatosCodUsu", "A83ContatosStatus" };

      // The page's start: contatos.aspx?Mode,Key (no parameters: INS).
      protected override void webExecute( )
      {
         HttpRequest request = context.HttpContext.Request;
         // The query is decoded before it is split, so "?UPD,42" gives ["UPD","42"] and an empty
         // query gives [""]; parms[0] therefore always exists.
         string[] parms = HttpUtility.UrlDecode( request.Url.Query.TrimStart( '?' ) ).Split( ',' );
         gxfirstwebparm = parms[0];
         // With no first parameter the form opens in insert mode; "?,7" still gives INS, with the
         // key "7".
         Gx_mode = ( String.IsNullOrEmpty( gxfirstwebparm ) ? "INS" : gxfirstwebparm );
         AV7ContatosCod = ( ( parms.Length > 1 ) ? parms[1] : "" );
         // The caption is set before any event runs; RenderForm uses it for both the title and the
         // heading.
         ResetCaption050( ) ;
         if ( StringUtil.StrCmp(request.HttpMethod, "POST") == 0 )
         {
            // The posted mode wins over the URL's, because the form posts back to the same URL
            // while ShowBrowsed055 may have switched the mode to UPD and written that into the
            // hidden Gx_mode input.
            Gx_mode = request.Form["Gx_mode"] ?? Gx_mode;
            // CALLERURL carries the referrer, taken on the first GET, across every post-back, so
            // Cancel and the end of a transaction can still return there.
            sCallerURL = request.Form["CALLERURL"] ?? "";
            // In insert mode the hidden state is not read back, so the Z values and the attributes
            // the form does not show keep whatever they held before the post was read.
            if ( ! IsIns( ) )
            {
               foreach ( string name in StateFields )
               {
                  // State values are parsed exactly, dates as round-trip text; a name absent from
                  // the post leaves its field unchanged.
                  SetField( name, request.Form[name], true);
               }
            }
            // Each visible field is posted under its upper-case name, e.g. A64ContatosTelefone1
            // under CONTATOSTELEFONE1. A disabled code input is not submitted by the browser, so
            // A4ContatosCod is then left as it was.
            for ( int i = 0 ; i < FormFields.GetLength( 0) ; i++ )
            {
               SetField( FormFields[i, 0], request.Form[InternalName( FormFields[i, 0])], false);
            }
            // The standalone steps run only after every posted value is in place and before the
            // event, so they see what the user submitted.
            standaloneNotModal( ) ;
            standaloneModal( ) ;
            // Every button shares the name EVENT, so only the pressed one's value arrives; an
            // empty or unknown value matches no case and the form is simply rendered again.
            sEvt = request.Form["EVENT"] ?? "";
            switch ( sEvt )
            {
               case "ENTER" : btn_enter( ) ; break;
               case "DELETE" : btn_delete( ) ; break;
               // nUserReturn = 1 makes the check after the switch redirect instead of rendering.
               case "CANCEL" : context.nUserReturn = 1; break;
               // Each browse event ends in ShowBrowsed055, which either shows the contact found or
               // adds a message and keeps the current one.
               case "FIRST" : btn_first( ) ; break;
               case "PREVIOUS" : btn_previous( ) ; break;
               case "NEXT" : btn_next( ) ; break;
               case "LAST" : btn_last( ) ; break;
            }
         }
         else
         {
            // The page that opened the form, where the browser returns; none when opened directly.
            Uri referrer = request.UrlReferrer;
            // A referrer that is this page itself, as after the redirect to "contatos.aspx?INS,",
            // is dropped so that the form never returns to itself.
            sCallerURL = ( ( referrer != null ) && ! referrer.AbsolutePath.EndsWith( "/contatos.aspx") ? referrer.ToString( ) : "" );
            standaloneNotModal( ) ;
            standaloneModal( ) ;
            // RTrim makes a key of only spaces count as none, so no lookup is made.
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV7ContatosCod)) )
            {
               getEqualNoModal( ) ;
            }
         }
         // wjLoc only triggers the redirect and is not its target. The browser goes to the caller,
         // or to a fresh insert form when there is none; Redirect with false does not end the
         // response, and the else branch keeps the form from being written too.
         if ( ( context.nUserReturn == 1 ) || ! String.IsNullOrEmpty( context.wjLoc) )
         {
            context.HttpContext.Response.Redirect( String.IsNullOrEmpty( sCallerURL) ? "contatos.aspx?INS," : sCallerURL, false);
         }
         else
         {
            RenderForm( ) ;
         }
      }

      /// <summary>
      /// Writes the whole form from the page's current fields in one response; the next post is
      /// read back by webExecute through the same names.
      /// </summary>
      protected void RenderForm( )
      {
         var html = new StringBuilder( );
         html.Append( "<!DOCTYPE html>\n<html><head><meta charset=\"utf-8\"><title>" + Encode( Form.Caption) + "</title></head>\n<body>\n" );
         // The form posts to the raw URL, so the mode and key of the query string come back on
         // every post.
         html.Append( "<form method=\"post\" action=\"" + Encode( context.HttpContext.Request.RawUrl) + "\">\n<h1>" + Encode( Form.Caption) + "</h1>\n" );
         // A message whose Value is 1 gets the gx-error class; any other value gets gx-info.
         foreach ( var message in GX_msglist )
         {
            html.Append( "<p class=\"" + ( ( message.Value == 1 ) ? "gx-error" : "gx-info" ) + "\">" + Encode( message.Key) + "</p>\n" );
         }
         html.Append( Hidden( "Gx_mode", Gx_mode) + Hidden( "CALLERURL", sCallerURL) );
         // Every state field is written even in insert mode, though webExecute reads them back
         // only outside it.
         foreach ( string name in StateFields )
         {
            // With state true a date is written in round-trip form, so its exact time and kind
            // survive the post.
            html.Append( Hidden( name, FieldText( name, true)) );
         }
         for ( int i = 0 ; i < FormFields.GetLength( 0) ; i++ )
         {
            string name = InternalName( FormFields[i, 0]);
            // Only the code input can be disabled, and only when edtContatosCod_Enabled is not 1;
            // every other field stays editable.
            bool enabled = ( StringUtil.StrCmp(name, edtContatosCod_Internalname) != 0 ) || ( edtContatosCod_Enabled == 1 );
            // FieldText with state false shows a date through the "99/99/9999" mask, which
            // SetField reads back as day/month/year.
            html.Append( "<p><label for=\"" + name + "\">" + Encode( FormFields[i, 1]) + "</label> <input type=\"text\" id=\"" + name + "\" name=\"" + name + "\" value=\"" + Encode( FieldText( FormFields[i, 0], false)) + "\"" + ( enabled ? "" : " disabled" ) + "></p>\n" );
         }
         // The derived fields have no name attribute, so the browser never posts them and they are
         // not read back.
         html.Append( "<p><label for=\"CONTATOSENDCOMPLETO\">Endereço completo</label> <textarea id=\"CONTATOSENDCOMPLETO\" rows=\"3\" cols=\"40\" readonly>" + Encode( A65ContatosEndCompleto) + "</textarea></p>\n" );
         // The distance in metres is formatted with length 8 and one decimal place.
         html.Append( "<p><label for=\"CONTATOSDISTANCIAN\">Distância (m)</label> <input type=\"text\" id=\"CONTATOSDISTANCIAN\" value=\"" + StringUtil.LTrimStr( (decimal)(A85ContatosDistanciaN), 8, 1) + "\" readonly></p>\n" );
         html.Append( "<p id=\"CONTATOSDISTANCIAM\">" + Encode( A84ContatosDistanciaM) + "</p>\n<p>" );
         // Cancel is always enabled; Confirm and Delete follow their _Enabled flags, and only the
         // value 1 enables them.
         html.Append( Button( bttBtntrn_enter_Internalname, "ENTER", "Confirmar", bttBtntrn_enter_Enabled == 1) + Button( "BTNTRN_CANCEL", "CANCEL", "Cancelar", true) + Button( bttBtntrn_delete_Internalname, "DELETE", "Excluir", bttBtntrn_delete_Enabled == 1) );
         // The browse buttons appear only when the URL carries no key; a form opened for one
         // contact offers no browsing.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV7ContatosCod)) )
         {
            html.Append( Button( "BTN_FIRST", "FIRST", "Primeiro", true) + Button( "BTN_PREVIOUS", "PREVIOUS", "Anterior", true) + Button( "BTN_NEXT", "NEXT", "Próximo", true) + Button( "BTN_LAST", "LAST", "Último", true) );
         }
         html.Append( "</p>\n</form>\n</body></html>\n" );
         context.HttpContext.Response.ContentType = "text/html; charset=utf-8";
         context.HttpContext.Response.Write( html.ToString( ) );
      }

      /// <summary>
      /// Every text value and attribute value that the page writes passes through here.
      /// </summary>
      static string Encode( string text )
      {
         return HttpUtility.HtmlEncode( text );
      }

      static string InternalName( string attribute )
      {
         // The name is cut from "Contatos" onward and upper-cased: A69ContatosCEP becomes
         // CONTATOSCEP. A name without "Contatos" gives IndexOf -1, and Substring throws.
         return attribute.Substring( attribute.IndexOf( "Contatos")).ToUpperInvariant( );
      }

      static string Hidden( string name, string value )
      {
         // Names come from the constant tables and are written as they are; only the value is
         // encoded.
         return "<input type=\"hidden\" name=\"" + name + "\" value=\"" + Encode( value) + "\">\n";
      }

      static string Button( string id, string evt, string caption, bool enabled )
      {
         // A disabled button cannot be pressed, so its event never reaches webExecute.
         return "<button type=\"submit\" id=\"" + id + "\" name=\"EVENT\" value=\"" + evt + "\"" + ( enabled ? "" : " disabled" ) + ">" + Encode( caption) + "</button> ";
      }

      // A field's value as the form holds it: a date typed as day/month/year on the form, exact in the
      // page's state.
      string FieldText( string name, bool state )
      {
         // GetField looks up a private instance field by its exact name; if no such field exists
         // it returns null, and GetValue then throws.
         object value = GetType( ).GetField( name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue( this);
         if ( value is DateTime )
         {
            return ( state ? ((DateTime)value).ToString( "o", CultureInfo.InvariantCulture) : context.localUtil.Format( (DateTime)value, "99/99/9999") );
         }
         // Other types become invariant text: bool gives "True" or "False", numbers use '.' as the
         // decimal point, and a null string gives "".
         return Convert.ToString( value, CultureInfo.InvariantCulture);
      }

      void SetField( string name, string text, bool state )
      {
         // Null means the name was not in the post; an empty input is not null and sets a string
         // field to "".
         if ( text == null )
         {
            return;
         }
         FieldInfo field = GetType( ).GetField( name, BindingFlags.Instance | BindingFlags.NonPublic);
         DateTime date;
         if ( field.FieldType == typeof( DateTime) )
         {
            // A visible date must be in d/M/yyyy form. Anything else, including an empty input,
            // becomes DateTime.MinValue, the same empty date that InitializeNonKey055 uses.
            field.SetValue( this, ( state ? DateTime.Parse( text, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind) : ( DateTime.TryParseExact( text.Trim( ), "d/M/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out date) ? date : DateTime.MinValue ) ));
         }
         else
         {
            // ChangeType reads back what FieldText wrote: "True"/"False" for bool and integer text
            // for short. Non-numeric text for a short throws FormatException.
            field.SetValue( this, Convert.ChangeType( text, field.FieldType, CultureInfo.InvariantCulture));
         }
      }

      protected bool IsIns( )
      {
         // The modes are INS, UPD and DLT; a Gx_mode that matches none makes all three checks
         // false.
         return StringUtil.StrCmp(Gx_mode, "INS") == 0 ;
      }

      protected bool IsUpd( )
      {
         return StringUtil.StrCmp(Gx_mode, "UPD") == 0 ;
      }

      protected bool IsDlt( )
      {
         return StringUtil.StrCmp(Gx_mode, "DLT") == 0 ;
      }

      // The Z snapshot of the record. Positive (getByPrimaryKey on a hit): the row that cursor 1 has
      // just read. 0 (Insert055): the values entered. -8 (Load055): the values loaded.
      protected void ZM055( int GX_JID )
      {
         // Any value of zero or below takes the else branch, so 0 and -8 both copy the current A
         // values. The T00053 buffers are one-element arrays whose slot 0 readNext fills from the
         // current row.
         if ( GX_JID > 0 )
         {
            Z4ContatosCod = T00053_A4ContatosCod[0];
            Z63ContatosLoja = T00053_A63ContatosLoja[0];
            Z59ContatosNome = T00053_A59ContatosNome[0];
            Z79ContatosDDD1 = T00053_A79ContatosDDD1[0];
            Z64ContatosTelefone1 = T00053_A64ContatosTelefone1[0];
            Z82ContatosTelefone2 = T00053_A82ContatosTelefone2[0];
            Z80ContatosDDD2 = T00053_A80ContatosDDD2[0];
            Z76ContatosFone2 = T00053_A76ContatosFone2[0];
            Z72ContatosLocalizacao = T00053_A72ContatosLocalizacao[0];
            Z66ContatosEndereco = T00053_A66ContatosEndereco[0];
            Z67ContatosEndNum = T00053_A67ContatosEndNum[0];
            Z68ContatosComplemento = T00053_A68ContatosComplemento[0];
            Z81ContatosEmail = T00053_A81ContatosEmail[0];
            Z74ContatosCpfCnPj = T00053_A74ContatosCpfCnPj[0];
            Z69ContatosCEP = T00053_A69ContatosCEP[0];
            Z70ContatosCidade = T00053_A70ContatosCidade[0];
            Z71ContatosUf = T00053_A71ContatosUf[0];
            Z75ContatosTipo = T00053_A75ContatosTipo[0];
            Z77ContatosTipoCli = T00053_A77ContatosTipoCli[0];
            Z78ContatosDistancia = T00053_A78ContatosDistancia[0];
            Z33ContatosCodCliPri = T00053_A33ContatosCodCliPri[0];
            Z73ContatosDtaUltAtu = T00053_A73ContatosDtaUltAtu[0];
            Z34ContatosVizinhanca = T00053_A34ContatosVizinhanca[0];
            Z32ContatosCodUsu = T00053_A32ContatosCodUsu[0];
            Z83ContatosStatus = T00053_A83ContatosStatus[0];
            Z35ContatosUltAgenda = T00053_A35ContatosUltAgenda[0];
         }
         else
         {
            Z4ContatosCod = A4ContatosCod;
            Z63ContatosLoja = A63ContatosLoja;
            Z59ContatosNome = A59ContatosNome;
            Z79ContatosDDD1 = A79ContatosDDD1;
            Z64ContatosTelefone1 = A64ContatosTelefone1;
            Z82ContatosTelefone2 = A82ContatosTelefone2;
            Z80ContatosDDD2 = A80ContatosDDD2;
            Z76ContatosFone2 = A76ContatosFone2;
            Z72ContatosLocalizacao = A72ContatosLocalizacao;
            Z66ContatosEndereco = A66ContatosEndereco;
            Z67ContatosEndNum = A67ContatosEndNum;
            Z68ContatosComplemento = A68ContatosComplemento;
            Z81ContatosEmail = A81ContatosEmail;
            Z74ContatosCpfCnPj = A74ContatosCpfCnPj;
            Z69ContatosCEP = A69ContatosCEP;
            Z70ContatosCidade = A70ContatosCidade;
            Z71ContatosUf = A71ContatosUf;
            Z75ContatosTipo = A75ContatosTipo;
            Z77ContatosTipoCli = A77ContatosTipoCli;
            Z78ContatosDistancia = A78ContatosDistancia;
            Z33ContatosCodCliPri = A33ContatosCodCliPri;
            Z73ContatosDtaUltAtu = A73ContatosDtaUltAtu;
            Z34ContatosVizinhanca = A34ContatosVizinhanca;
            Z32ContatosCodUsu = A32ContatosCodUsu;
            Z83ContatosStatus = A83ContatosStatus;
            Z35ContatosUltAgenda = A35ContatosUltAgenda;
         }
      }

      /// <summary>
      /// Clears every attribute except the key, so a typed code survives the reset. Strings become
      /// "", flags false, the status 0 and the last-agenda date MinValue.
      /// </summary>
      protected void InitializeNonKey055( )
      {
         A63ContatosLoja = "";
         A59ContatosNome = "";
         A79ContatosDDD1 = "";
         A64ContatosTelefone1 = "";
         A82ContatosTelefone2 = "";
         A80ContatosDDD2 = "";
         A76ContatosFone2 = "";
         A72ContatosLocalizacao = "";
         A66ContatosEndereco = "";
         A67ContatosEndNum = "";
         A68ContatosComplemento = "";
         A81ContatosEmail = "";
         A74ContatosCpfCnPj = "";
         A69ContatosCEP = "";
         A70ContatosCidade = "";
         A71ContatosUf = "";
         A75ContatosTipo = "";
         A77ContatosTipoCli = "";
         A78ContatosDistancia = "";
         A33ContatosCodCliPri = "";
         n33ContatosCodCliPri = false;
         A34ContatosVizinhanca = false;
         n34ContatosVizinhanca = false;
         A32ContatosCodUsu = "";
         A83ContatosStatus = 0;
         A35ContatosUltAgenda = DateTime.MinValue;
         // The derived display fields are cleared as well, so no old address or distance shows for
         // the next record.
         A65ContatosEndCompleto = "";
         A85ContatosDistanciaN = 0;
         A84ContatosDistanciaM = "";
         // The last-update date goes back to i73ContatosDtaUltAtu rather than to MinValue.
         A73ContatosDtaUltAtu = i73ContatosDtaUltAtu;
      }

      // Acts once a transaction has ended (EndLevel055): after an insert the form is cleared for the
      // next one.
      protected void AfterTrn( )
      {
         // trnEnded goes back to 0 at once, so one ended transaction is handled only once.
         if ( trnEnded == 1 )
         {
            trnEnded = 0;
            if ( IsIns( ) )
            {
               // Both the key and its Z value are cleared so that the next insert starts empty;
               // outside insert mode the stored record stays on the form.
               A4ContatosCod = "";
               Z4ContatosCod = "";
               InitializeNonKey055( ) ;
            }
         }
      }

      /// <summary>
      /// Sets the caption used by RenderForm for the title and the heading.
      /// </summary>
      protected void ResetCaption050( )
      {
         Form.Caption = "Contatos";
      }

      // After a commit the stored values are the ones to compare against.
      protected void ConfirmValues050( )
      {
         // The current A values become the Z snapshot.
         ZM055( 0) ;
      }

      protected void btn_first( )
      {
         // RcdFound5 after ScanStart055 says whether a first contact exists; the scan is closed
         // before ShowBrowsed055 reads that contact again through getByPrimaryKey.
         ScanStart055( ) ;
         ScanEnd055( ) ;
         ShowBrowsed055( ) ;
      }

      protected void btn_last( )
      {
         ScanStart055( ) ;
         // The loop ends only once RcdFound5 drops to 0 past the last contact, so the value saved
         // here is put back to show that contact. On an empty scan it stays 0 and the no-record
         // message shows.
         short found = RcdFound5;
         while ( RcdFound5 == 1 )
         {
            ScanNext055( ) ;
         }
         RcdFound5 = found;
         ScanEnd055( ) ;
         ShowBrowsed055( ) ;
      }

      protected void btn_next( )
      {
         // ShowBrowsed055 relies on RcdFound5 as move_next leaves it.
         move_next( ) ;
         ShowBrowsed055( ) ;
      }

      protected void btn_previous( )
      {
         // As with next, ShowBrowsed055 relies on RcdFound5 as move_previous leaves it.
         move_previous( ) ;
         ShowBrowsed055( ) ;
      }

      // The contact that a browse event found is shown for update; with none, the current one stays.
      protected void ShowBrowsed055( )
      {
         // When nothing is found, only the message is added; the mode and the values on the form
         // stay as they were.
         if ( RcdFound5 == 0 )
         {
            GX_msglist.addItem(context.GetMessage( "GXM_norectobrow", ""), 0, "");
         }
         else
         {
            // The mode changes before the lookup, so standaloneModal and the hidden Gx_mode input
            // both see UPD.
            Gx_mode = "UPD";
            getByPrimaryKey( ) ;
            standaloneModal( ) ;
         }
      }

      private string sPrefix ;
      private string wcpOGx_mode ;
      private string wcpOAV7ContatosCod ;
      /// <summary>
      /// The Z fields hold the record as last read or stored; outside insert mode they travel
      /// between posts in hidden inputs.
      /// </summary>
      private string Z4ContatosCod ;
      private string Z63ContatosLoja ;
      private string Z59ContatosNome ;
      private string Z79ContatosDDD1 ;
      private string Z64ContatosTelefone1 ;
      private string Z82ContatosTelefone2 ;
      private string Z80ContatosDDD2 ;
      private string Z76ContatosFone2 ;
      private string Z72ContatosLocalizacao ;
      private string Z66ContatosEndereco ;
      private string Z67ContatosEndNum ;
      private string Z68ContatosComplemento ;
      private string Z81ContatosEmail ;
      private string Z74ContatosCpfCnPj ;
      private string Z69ContatosCEP ;
      private string Z70ContatosCidade ;
      private string Z71ContatosUf ;
      private string Z75ContatosTipo ;
      private string Z77ContatosTipoCli ;
      private string Z78ContatosDistancia ;
      private string Z33ContatosCodCliPri ;
      private DateTime Z73ContatosDtaUltAtu ;
      private bool Z34ContatosVizinhanca ;
      private string Z32ContatosCodUsu ;
      private short Z83ContatosStatus ;
      private DateTime Z35ContatosUltAgenda ;
      /// <summary>
      /// The A fields hold the values being edited, filled from the form or the data store and
      /// written back by RenderForm.
      /// </summary>
      private string A4ContatosCod ;
      private string A63ContatosLoja ;
      private string A59ContatosNome ;
      private string A79ContatosDDD1 ;
      private string A64ContatosTelefone1 ;
      private string A82ContatosTelefone2 ;
      private string A80ContatosDDD2 ;
      private string A76ContatosFone2 ;
      private string A72ContatosLocalizacao ;
      private string A66ContatosEndereco ;
      private string A67ContatosEndNum ;
      private string A68ContatosComplemento ;
      private string A81ContatosEmail ;
      private string A74ContatosCpfCnPj ;
      private string A69ContatosCEP ;
      private string A70ContatosCidade ;
      private string A71ContatosUf ;
      private string A75ContatosTipo ;
      private string A77ContatosTipoCli ;
      private string A78ContatosDistancia ;
      private string A33ContatosCodCliPri ;
      /// <summary>
      /// The n flags travel as hidden state beside their values.
      /// </summary>
      private bool n33ContatosCodCliPri ;
      private DateTime A73ContatosDtaUltAtu ;
      private DateTime i73ContatosDtaUltAtu ;
      private bool A34ContatosVizinhanca ;
      private bool n34ContatosVizinhanca ;
      private string A32ContatosCodUsu ;
      private short A83ContatosStatus ;
      private DateTime A35ContatosUltAgenda ;
      private string A65ContatosEndCompleto ;
      private double A85ContatosDistanciaN ;
      private string A84ContatosDistanciaM ;
      /// <summary>
      /// The key from the URL, read again on every request because the form posts to the same URL.
      /// </summary>
      private string AV7ContatosCod ;
      private string AV14Pgmname ;
      private wwpbaseobjects.SdtWWPContext AV8WWPContext ;
      private wwpbaseobjects.SdtWWPTransactionContext AV11TrnContext ;
      private HttpSessionState AV12WebSession ;
      /// <summary>
      /// The mode, one of INS, UPD and DLT, taken from the URL or from the hidden input on a post.
      /// </summary>
      private string Gx_mode ;
      private short Gx_BScreen ;
      /// <summary>
      /// 1 when the last lookup or scan step found a contact, 0 when it did not, as ShowBrowsed055
      /// and btn_last test it.
      /// </summary>
      private short RcdFound5 ;
      private string sMode5 ;
      private short nIsDirty_5 ;
      /// <summary>
      /// Set to 1 when a transaction ends; AfterTrn acts on it and sets it back to 0.
      /// </summary>
      private int trnEnded ;
      private short nKeyPressed ;
      private short IsModified ;
      private bool Gx_longc ;
      private short AnyError ;
      private string GX_FocusControl ;
      /// <summary>
      /// The page to return to, or "" for none, in which case the redirect goes to a fresh insert
      /// form.
      /// </summary>
      private string sCallerURL ;
      private string scmdbuf ;
      private string gxfirstwebparm ;
      private string gxfirstwebparm_bkp ;
      private string GXKey ;
      private string PreviousTooltip ;
      private string PreviousCaption ;
      private GXWebForm Form ;
      private string lblTextblocktitle_Jsonclick ;
      private string lblTextblockcontatoscod_Jsonclick ;
      private string lblTextblockcontatosendereco_Jsonclick ;
      private string ClassString ;
      private string StyleString ;
      private string sStyleString ;
      private string TempTags ;
      private GeneXus.WebControls.GXUserControl ucDvpanel_tableattributes ;
      private string Dvpanel_tableattributes_Objectcall ;
      private string Dvpanel_tableattributes_Class ;
      private string Dvpanel_tableattributes_Height ;
      /// <summary>
      /// Only the value 1 leaves the code input enabled in RenderForm.
      /// </summary>
      private int edtContatosCod_Enabled ;
      /// <summary>
      /// Compared against InternalName's result, so it must be the upper-case form of
      /// A4ContatosCod's name.
      /// </summary>
      private string edtContatosCod_Internalname = "CONTATOSCOD" ;
      private int bttBtntrn_enter_Enabled ;
      private string bttBtntrn_enter_Internalname = "BTNTRN_ENTER" ;
      private string bttBtntrn_enter_Jsonclick ;
      private string bttBtntrn_cancel_Jsonclick ;
      private int bttBtntrn_delete_Enabled ;
      private string bttBtntrn_delete_Internalname = "BTNTRN_DELETE" ;
      private string bttBtntrn_delete_Jsonclick ;
      private GXProperties forbiddenHiddens ;
      private string hsh ;
      private string sEvt ;
      private string EvtGridId ;
      private string EvtRowId ;
      private string sEvtType ;
      private string sDynURL ;
      private string FormProcess ;
      private string bodyStyle ;
      /// <summary>
      /// Runs the page's cursors; each cursor's query fills that cursor's buffers, one column for
      /// each buffer in order.
      /// </summary>
      private DataStoreProvider pr_default ;
      private GxDataStore dsDefault = new GxDataStore( ) ;
      /// <summary>
      /// Each buffer is a one-element array; readNext writes slot 0 with each row, storing "" or
      /// the type's default for a NULL.
      /// </summary>
      private string[] T00052_A4ContatosCod ;
      private string[] T00052_A63ContatosLoja ;
      private string[] T00052_A59ContatosNome ;
      private string[] T00052_A79ContatosDDD1 ;
      private string[] T00052_A64ContatosTelefone1 ;
      private string[] T00052_A82ContatosTelefone2 ;
      private string[] T00052_A80ContatosDDD2 ;
      private string[] T00052_A76ContatosFone2 ;
      private string[] T00052_A72ContatosLocalizacao ;
      private string[] T00052_A66ContatosEndereco ;
      private string[] T00052_A67ContatosEndNum ;
      private string[] T00052_A68ContatosComplemento ;
      private string[] T00052_A81ContatosEmail ;
      private string[] T00052_A74ContatosCpfCnPj ;
      private string[] T00052_A69ContatosCEP ;
      private string[] T00052_A70ContatosCidade ;
      private string[] T00052_A71ContatosUf ;
      private string[] T00052_A75ContatosTipo ;
      private string[] T00052_A77ContatosTipoCli ;
      private string[] T00052_A78ContatosDistancia ;
      private string[] T00052_A33ContatosCodCliPri ;
      private bool[] T00052_n33ContatosCodCliPri ;
      private DateTime[] T00052_A73ContatosDtaUltAtu ;
      private bool[] T00052_A34ContatosVizinhanca ;
      private bool[] T00052_n34ContatosVizinhanca ;
      private string[] T00052_A32ContatosCodUsu ;
      private short[] T00052_A83ContatosStatus ;
      private DateTime[] T00052_A35ContatosUltAgenda ;
      /// <summary>
      /// These buffers are the ones ZM055 copies into the Z fields for a positive number.
      /// </summary>
      private string[] T00053_A4ContatosCod ;
      private string[] T00053_A63ContatosLoja ;
      private string[] T00053_A59ContatosNome ;
      private string[] T00053_A79ContatosDDD1 ;
      private string[] T00053_A64ContatosTelefone1 ;
      private string[] T00053_A82ContatosTelefone2 ;
      private string[] T00053_A80ContatosDDD2 ;
      private string[] T00053_A76ContatosFone2 ;
      private string[] T00053_A72ContatosLocalizacao ;
      private string[] T00053_A66ContatosEndereco ;
      private string[] T00053_A67ContatosEndNum ;
      private string[] T00053_A68ContatosComplemento ;
      private string[] T00053_A81ContatosEmail ;
      private string[] T00053_A74ContatosCpfCnPj ;
      private string[] T00053_A69ContatosCEP ;
      private string[] T00053_A70ContatosCidade ;
      private string[] T00053_A71ContatosUf ;
      private string[] T00053_A75ContatosTipo ;
      private string[] T00053_A77ContatosTipoCli ;
      private string[] T00053_A78ContatosDistancia ;
      private string[] T00053_A33ContatosCodCliPri ;
      private bool[] T00053_n33ContatosCodCliPri ;
      private DateTime[] T00053_A73ContatosDtaUltAtu ;
      private bool[] T00053_A34ContatosVizinhanca ;
      private bool[] T00053_n34ContatosVizinhanca ;
      private string[] T00053_A32ContatosCodUsu ;
      private short[] T00053_A83ContatosStatus ;
      private DateTime[] T00053_A35ContatosUltAgenda ;
      private string[] T00054_A4ContatosCod ;
      private string[] T00054_A63ContatosLoja ;
      private string[] T00054_A59ContatosNome ;
      private string[] T00054_A79ContatosDDD1 ;
      private string[] T00054_A64ContatosTelefone1 ;
      private string[] T00054_A82ContatosTelefone2 ;
      private string[] T00054_A80ContatosDDD2 ;
      private string[] T00054_A76ContatosFone2 ;
      private string[] T00054_A72ContatosLocalizacao ;
      private string[] T00054_A66ContatosEndereco ;
      private string[] T00054_A67ContatosEndNum ;
      private string[] T00054_A68ContatosComplemento ;
      private string[] T00054_A81ContatosEmail ;
      private string[] T00054_A74ContatosCpfCnPj ;
      private string[] T00054_A69ContatosCEP ;
      private string[] T00054_A70ContatosCidade ;
      private string[] T00054_A71ContatosUf ;
      private string[] T00054_A75ContatosTipo ;
      private string[] T00054_A77ContatosTipoCli ;
      private string[] T00054_A78ContatosDistancia ;
      private string[] T00054_A33ContatosCodCliPri ;
      private bool[] T00054_n33ContatosCodCliPri ;
      private DateTime[] T00054_A73ContatosDtaUltAtu ;
      private bool[] T00054_A34ContatosVizinhanca ;
      private bool[] T00054_n34ContatosVizinhanca ;
      private string[] T00054_A32ContatosCodUsu ;
      private short[] T00054_A83ContatosStatus ;
      private DateTime[] T00054_A35ContatosUltAgenda ;
      /// <summary>
      /// Single-column buffers: only the key comes back from these cursors.
      /// </summary>
      private string[] T00055_A4ContatosCod ;
      private string[] T00056_A4ContatosCod ;
      private string[] T00057_A4ContatosCod ;
      /// <summary>
      /// Buffers for cursors over other tables' columns, filled through slot 0 in the same way as
      /// the rest.
      /// </summary>
      private int[] T000511_A12ULTCONId ;
      private int[] T000512_A6AbordagemId ;
      private string[] T000513_A4ContatosCod ;
      private DateTime[] T000513_A7AgendaData ;
      private string[] T000514_A4ContatosCod ;
   }

}
