/*
 * Maintains a single contact record in a web form. It reads a row by its text key, derives a full
 * address and a distance label from the loaded fields, and enables or disables controls by mode.
 * It also steps to the neighbouring key and sends the confirm and delete buttons to insert, update
 * or delete. Most assigned fields are pushed to the client through AssignAttri or AssignProp, so
 * the page mirrors the member fields. getByPrimaryKey reads the row, then switches Gx_mode to
 * "DSP" around Load055, which reads it again and runs OnLoadActions055, and then restores the
 * saved mode. RcdFound5 is the shared found flag: the key check, loaders and navigation methods
 * set it, and btn_enter reads it.
 */
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Web;
using GeneXus.Web.Security;
using System;
using System.Web.UI;
namespace GeneXus.Programs
{
	public partial class contatos : GXDataArea, System.Web.SessionState.IRequiresSessionState
	{
		/// <summary>
		/// Resets Gx_BScreen to 0 and disables the delete button. A non-blank AV7ContatosCod
		/// becomes the record key and locks the key field. A blank one leaves the key field
		/// editable. Gx_BScreen 0 lets standaloneModal default the insert timestamp.
		/// </summary>
		protected void standaloneNotModal( )
		{
			Gx_BScreen = 0;
			AssignAttri("", false, "Gx_BScreen", StringUtil.Str( Gx_BScreen, 1, 0));
			bttBtntrn_delete_Enabled = 0;
			AssignProp("", false, bttBtntrn_delete_Internalname, "Enabled", StringUtil.LTrimStr( bttBtntrn_delete_Enabled, 5, 0), true);
			// RTrim makes a key of only spaces count as empty, so such a key neither replaces
			// A4ContatosCod nor locks the field.
			if ( ! ( String.IsNullOrEmpty(StringUtil.RTrim( AV7ContatosCod)) ) )
			{
				A4ContatosCod = AV7ContatosCod;
				AssignAttri("", false, "A4ContatosCod", A4ContatosCod);
			}
			if ( ! ( String.IsNullOrEmpty(StringUtil.RTrim( AV7ContatosCod)) ) )
			{
				edtContatosCod_Enabled = 0;
				AssignProp("", false, edtContatosCod_Internalname, "Enabled", StringUtil.LTrimStr( edtContatosCod_Enabled, 5, 0), true);
			}
			else
			{
				edtContatosCod_Enabled = 1;
				AssignProp("", false, edtContatosCod_Internalname, "Enabled", StringUtil.LTrimStr( edtContatosCod_Enabled, 5, 0), true);
			}
			if ( ! ( String.IsNullOrEmpty(StringUtil.RTrim( AV7ContatosCod)) ) )
			{
				edtContatosCod_Enabled = 0;
				AssignProp("", false, edtContatosCod_Internalname, "Enabled", StringUtil.LTrimStr( edtContatosCod_Enabled, 5, 0), true);
			}
		}

		/// <summary>
		/// Enables the confirm button in every mode except "DSP". It also fills defaults that apply
		/// only on the screen pass, when Gx_BScreen is 0.
		/// </summary>
		protected void standaloneModal( )
		{
			if ( StringUtil.StrCmp(Gx_mode, "DSP") == 0 )
			{
				bttBtntrn_enter_Enabled = 0;
				AssignProp("", false, bttBtntrn_enter_Internalname, "Enabled", StringUtil.LTrimStr( bttBtntrn_enter_Enabled, 5, 0), true);
			}
			else
			{
				bttBtntrn_enter_Enabled = 1;
				AssignProp("", false, bttBtntrn_enter_Internalname, "Enabled", StringUtil.LTrimStr( bttBtntrn_enter_Enabled, 5, 0), true);
			}
			// The DateTime.MinValue test keeps a timestamp that is already set.
			// CheckExtendedTable055 sets Gx_BScreen to 1 before calling here, so validation never
			// overwrites the value with the current time.
			if ( IsIns( ) && (DateTime.MinValue==A73ContatosDtaUltAtu) && ( Gx_BScreen == 0 ) )
			{
				A73ContatosDtaUltAtu = DateTimeUtil.Now( context);
				AssignAttri("", false, "A73ContatosDtaUltAtu", context.localUtil.TToC( A73ContatosDtaUltAtu, 8, 5, 0, 3, "/", ":", " "));
			}
			if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && ( Gx_BScreen == 0 ) )
			{
				AV14Pgmname = "Contatos";
				AssignAttri("", false, "AV14Pgmname", AV14Pgmname);
			}
		}

		/// <summary>
		/// Runs cursor slot 2 with the current key. On a hit it copies every column into the
		/// fields, sets RcdFound5 to 1 and calls ZM055(-8). On a miss RcdFound5 is left as it was.
		/// In both cases OnLoadActions055 runs afterwards, so derived values are rebuilt from
		/// whatever the fields now hold.
		/// </summary>
		protected void Load055( )
		{
			/* Using cursor T00054 */
			pr_default.execute(2, new Object[] {A4ContatosCod});
			if ( (pr_default.getStatus(2) != DataStoreProvider.NotFound) )
			{
				RcdFound5 = 1;
				A63ContatosLoja = T00054_A63ContatosLoja[0];
				AssignAttri("", false, "A63ContatosLoja", A63ContatosLoja);
				A59ContatosNome = T00054_A59ContatosNome[0];
				AssignAttri("", false, "A59ContatosNome", A59ContatosNome);
				A79ContatosDDD1 = T00054_A79ContatosDDD1[0];
				A64ContatosTelefone1 = T00054_A64ContatosTelefone1[0];
				AssignAttri("", false, "A64ContatosTelefone1", A64ContatosTelefone1);
				A82ContatosTelefone2 = T00054_A82ContatosTelefone2[0];
				AssignAttri("", false, "A82ContatosTelefone2", A82ContatosTelefone2);
				A80ContatosDDD2 = T00054_A80ContatosDDD2[0];
				A76ContatosFone2 = T00054_A76ContatosFone2[0];
				A72ContatosLocalizacao = T00054_A72ContatosLocalizacao[0];
				A66ContatosEndereco = T00054_A66ContatosEndereco[0];
				AssignAttri("", false, "A66ContatosEndereco", A66ContatosEndereco);
				A67ContatosEndNum = T00054_A67ContatosEndNum[0];
				AssignAttri("", false, "A67ContatosEndNum", A67ContatosEndNum);
				A68ContatosComplemento = T00054_A68ContatosComplemento[0];
				AssignAttri("", false, "A68ContatosComplemento", A68ContatosComplemento);
				A81ContatosEmail = T00054_A81ContatosEmail[0];
				AssignAttri("", false, "A81ContatosEmail", A81ContatosEmail);
				A74ContatosCpfCnPj = T00054_A74ContatosCpfCnPj[0];
				AssignAttri("", false, "A74ContatosCpfCnPj", A74ContatosCpfCnPj);
				A69ContatosCEP = T00054_A69ContatosCEP[0];
				AssignAttri("", false, "A69ContatosCEP", A69ContatosCEP);
				A70ContatosCidade = T00054_A70ContatosCidade[0];
				AssignAttri("", false, "A70ContatosCidade", A70ContatosCidade);
				A71ContatosUf = T00054_A71ContatosUf[0];
				AssignAttri("", false, "A71ContatosUf", A71ContatosUf);
				A75ContatosTipo = T00054_A75ContatosTipo[0];
				A77ContatosTipoCli = T00054_A77ContatosTipoCli[0];
				A78ContatosDistancia = T00054_A78ContatosDistancia[0];
				AssignAttri("", false, "A78ContatosDistancia", A78ContatosDistancia);
				A33ContatosCodCliPri = T00054_A33ContatosCodCliPri[0];
				// The n-prefixed companion is read from the same row as its value, so the two stay
				// paired.
				n33ContatosCodCliPri = T00054_n33ContatosCodCliPri[0];
				A73ContatosDtaUltAtu = T00054_A73ContatosDtaUltAtu[0];
				A34ContatosVizinhanca = T00054_A34ContatosVizinhanca[0];
				n34ContatosVizinhanca = T00054_n34ContatosVizinhanca[0];
				A32ContatosCodUsu = T00054_A32ContatosCodUsu[0];
				A83ContatosStatus = T00054_A83ContatosStatus[0];
				A35ContatosUltAgenda = T00054_A35ContatosUltAgenda[0];
				// The date goes to the client formatted with the picture "99/99/9999".
				AssignAttri("", false, "A35ContatosUltAgenda", context.localUtil.Format(A35ContatosUltAgenda, "99/99/9999"));
				ZM055( -8) ;
			}
			// The cursor is closed whether or not a row was found, before the derived values are
			// computed.
			pr_default.close(2);
			OnLoadActions055( ) ;
		}

		protected void OnLoadActions055( )
		{
			AV14Pgmname = "Contatos";
			AssignAttri("", false, "AV14Pgmname", AV14Pgmname);
			// Only the city is trimmed. For example, "Rua A", "10", "Fundos", "12345-678", "Cidade
			// X " and "SP" give "Rua A ,10", a line break, "Fundos", a line break, then "12345-678
			// Cidade X/SP".
			A65ContatosEndCompleto = A66ContatosEndereco + " ," + A67ContatosEndNum + StringUtil.NewLine( ) + A68ContatosComplemento + StringUtil.NewLine( ) + A69ContatosCEP + " " + StringUtil.Trim( A70ContatosCidade) + "/" + A71ContatosUf;
			AssignAttri("", false, "A65ContatosEndCompleto", A65ContatosEndCompleto);
			// The distance is stored as text, parsed with "." as the decimal separator and scaled
			// by 1000. For example, "0.35" becomes 350, and the label shows "Distância: 350.0m"
			// using one decimal. "2.5" becomes 2500, and the label reuses the raw text as
			// "Distância: 2.5 km".
			A85ContatosDistanciaN = (double)(NumberUtil.Val( A78ContatosDistancia, ".")*1000);
			AssignAttri("", false, "A85ContatosDistanciaN", StringUtil.LTrimStr( (decimal)(A85ContatosDistanciaN), 8, 1));
			if ( A85ContatosDistanciaN < 1000 )
			{
				A84ContatosDistanciaM = StringUtil.Format( "Distância: %1m", StringUtil.LTrimStr( (decimal)(A85ContatosDistanciaN), 8, 1), "", "", "", "", "", "", "", "");
				AssignAttri("", false, "A84ContatosDistanciaM", A84ContatosDistanciaM);
			}
			else
			{
				if ( A85ContatosDistanciaN >= 1000 )
				{
					A84ContatosDistanciaM = StringUtil.Format( "Distância: %1 km", A78ContatosDistancia, "", "", "", "", "", "", "", "");
					AssignAttri("", false, "A84ContatosDistanciaM", A84ContatosDistanciaM);
				}
				else
				{
					A84ContatosDistanciaM = "";
					AssignAttri("", false, "A84ContatosDistanciaM", A84ContatosDistanciaM);
				}
			}
		}

		/// <summary>
		/// Recomputes the same derived values as OnLoadActions055, for validation before a write.
		/// nIsDirty_5 is cleared first and then set at each derived assignment.
		/// </summary>
		protected void CheckExtendedTable055( )
		{
			nIsDirty_5 = 0;
			// Gx_BScreen 1 tells standaloneModal that this is not the screen pass, so it skips the
			// timestamp default and the "INS" program-name branch.
			Gx_BScreen = 1;
			AssignAttri("", false, "Gx_BScreen", StringUtil.Str( Gx_BScreen, 1, 0));
			standaloneModal( ) ;
			AV14Pgmname = "Contatos";
			AssignAttri("", false, "AV14Pgmname", AV14Pgmname);
			nIsDirty_5 = 1;
			A65ContatosEndCompleto = A66ContatosEndereco + " ," + A67ContatosEndNum + StringUtil.NewLine( ) + A68ContatosComplemento + StringUtil.NewLine( ) + A69ContatosCEP + " " + StringUtil.Trim( A70ContatosCidade) + "/" + A71ContatosUf;
			AssignAttri("", false, "A65ContatosEndCompleto", A65ContatosEndCompleto);
			nIsDirty_5 = 1;
			A85ContatosDistanciaN = (double)(NumberUtil.Val( A78ContatosDistancia, ".")*1000);
			AssignAttri("", false, "A85ContatosDistanciaN", StringUtil.LTrimStr( (decimal)(A85ContatosDistanciaN), 8, 1));
			if ( A85ContatosDistanciaN < 1000 )
			{
				nIsDirty_5 = 1;
				A84ContatosDistanciaM = StringUtil.Format( "Distância: %1m", StringUtil.LTrimStr( (decimal)(A85ContatosDistanciaN), 8, 1), "", "", "", "", "", "", "", "");
				AssignAttri("", false, "A84ContatosDistanciaM", A84ContatosDistanciaM);
			}
			else
			{
				if ( A85ContatosDistanciaN >= 1000 )
				{
					nIsDirty_5 = 1;
					A84ContatosDistanciaM = StringUtil.Format( "Distância: %1 km", A78ContatosDistancia, "", "", "", "", "", "", "", "");
					AssignAttri("", false, "A84ContatosDistanciaM", A84ContatosDistanciaM);
				}
				else
				{
					nIsDirty_5 = 1;
					A84ContatosDistanciaM = "";
					AssignAttri("", false, "A84ContatosDistanciaM", A84ContatosDistanciaM);
				}
			}
		}

		protected void CloseExtendedTableCursors055( )
		{
		}

		protected void enableDisable( )
		{
		}

		/// <summary>
		/// Checks only that the key exists, using cursor slot 3, and sets RcdFound5 to 1 or 0
		/// without loading any field. btn_enter relies on this flag to choose between update and
		/// insert.
		/// </summary>
		protected void GetKey055( )
		{
			/* Using cursor T00055 */
			pr_default.execute(3, new Object[] {A4ContatosCod});
			if ( (pr_default.getStatus(3) != DataStoreProvider.NotFound) )
			{
				RcdFound5 = 1;
			}
			else
			{
				RcdFound5 = 0;
			}
			pr_default.close(3);
		}

		/// <summary>
		/// Reads the full row through cursor slot 1. It sets RcdFound5, and on a hit it records the
		/// loaded key in Z4ContatosCod.
		/// </summary>
		protected void getByPrimaryKey( )
		{
			/* Using cursor T00053 */
			pr_default.execute(1, new Object[] {A4ContatosCod});
			if ( (pr_default.getStatus(1) != DataStoreProvider.NotFound) )
			{
				// ZM055(8) is called before any field is overwritten with the row's values.
				ZM055( 8) ;
				RcdFound5 = 1;
				A4ContatosCod = T00053_A4ContatosCod[0];
				AssignAttri("", false, "A4ContatosCod", A4ContatosCod);
				A63ContatosLoja = T00053_A63ContatosLoja[0];
				AssignAttri("", false, "A63ContatosLoja", A63ContatosLoja);
				A59ContatosNome = T00053_A59ContatosNome[0];
				AssignAttri("", false, "A59ContatosNome", A59ContatosNome);
				A79ContatosDDD1 = T00053_A79ContatosDDD1[0];
				A64ContatosTelefone1 = T00053_A64ContatosTelefone1[0];
				AssignAttri("", false, "A64ContatosTelefone1", A64ContatosTelefone1);
				A82ContatosTelefone2 = T00053_A82ContatosTelefone2[0];
				AssignAttri("", false, "A82ContatosTelefone2", A82ContatosTelefone2);
				A80ContatosDDD2 = T00053_A80ContatosDDD2[0];
				A76ContatosFone2 = T00053_A76ContatosFone2[0];
				A72ContatosLocalizacao = T00053_A72ContatosLocalizacao[0];
				A66ContatosEndereco = T00053_A66ContatosEndereco[0];
				AssignAttri("", false, "A66ContatosEndereco", A66ContatosEndereco);
				A67ContatosEndNum = T00053_A67ContatosEndNum[0];
				AssignAttri("", false, "A67ContatosEndNum", A67ContatosEndNum);
				A68ContatosComplemento = T00053_A68ContatosComplemento[0];
				AssignAttri("", false, "A68ContatosComplemento", A68ContatosComplemento);
				A81ContatosEmail = T00053_A81ContatosEmail[0];
				AssignAttri("", false, "A81ContatosEmail", A81ContatosEmail);
				A74ContatosCpfCnPj = T00053_A74ContatosCpfCnPj[0];
				AssignAttri("", false, "A74ContatosCpfCnPj", A74ContatosCpfCnPj);
				A69ContatosCEP = T00053_A69ContatosCEP[0];
				AssignAttri("", false, "A69ContatosCEP", A69ContatosCEP);
				A70ContatosCidade = T00053_A70ContatosCidade[0];
				AssignAttri("", false, "A70ContatosCidade", A70ContatosCidade);
				A71ContatosUf = T00053_A71ContatosUf[0];
				AssignAttri("", false, "A71ContatosUf", A71ContatosUf);
				A75ContatosTipo = T00053_A75ContatosTipo[0];
				A77ContatosTipoCli = T00053_A77ContatosTipoCli[0];
				A78ContatosDistancia = T00053_A78ContatosDistancia[0];
				AssignAttri("", false, "A78ContatosDistancia", A78ContatosDistancia);
				A33ContatosCodCliPri = T00053_A33ContatosCodCliPri[0];
				n33ContatosCodCliPri = T00053_n33ContatosCodCliPri[0];
				A73ContatosDtaUltAtu = T00053_A73ContatosDtaUltAtu[0];
				A34ContatosVizinhanca = T00053_A34ContatosVizinhanca[0];
				n34ContatosVizinhanca = T00053_n34ContatosVizinhanca[0];
				A32ContatosCodUsu = T00053_A32ContatosCodUsu[0];
				A83ContatosStatus = T00053_A83ContatosStatus[0];
				A35ContatosUltAgenda = T00053_A35ContatosUltAgenda[0];
				AssignAttri("", false, "A35ContatosUltAgenda", context.localUtil.Format(A35ContatosUltAgenda, "99/99/9999"));
				// Z4ContatosCod keeps the key as loaded. btn_enter and btn_delete treat
				// A4ContatosCod differing from it as a key edited since the load.
				Z4ContatosCod = A4ContatosCod;
				// The caller's mode is saved and replaced by "DSP" while Load055 runs. It is
				// restored afterwards even when Load055 reported an error.
				sMode5 = Gx_mode;
				Gx_mode = "DSP";
				AssignAttri("", false, "Gx_mode", Gx_mode);
				Load055( ) ;
				// An error raised during Load055 turns the hit into a miss and clears the non-key
				// fields.
				if ( AnyError == 1 )
				{
					RcdFound5 = 0;
					InitializeNonKey055( ) ;
				}
				Gx_mode = sMode5;
				AssignAttri("", false, "Gx_mode", Gx_mode);
			}
			else
			{
				// On a miss, the non-key fields are cleared and standaloneModal runs under "DSP".
				// This disables the confirm button before the saved mode comes back.
				RcdFound5 = 0;
				InitializeNonKey055( ) ;
				sMode5 = Gx_mode;
				Gx_mode = "DSP";
				AssignAttri("", false, "Gx_mode", Gx_mode);
				standaloneModal( ) ;
				Gx_mode = sMode5;
				AssignAttri("", false, "Gx_mode", Gx_mode);
			}
			pr_default.close(1);
		}

		/// <summary>
		/// The outcome comes from getByPrimaryKey, which sets RcdFound5 again after GetKey055.
		/// </summary>
		protected void getEqualNoModal( )
		{
			GetKey055( ) ;
			if ( RcdFound5 == 0 )
			{
			}
			else
			{
			}
			getByPrimaryKey( ) ;
		}

		/// <summary>
		/// Opens cursor slot 4 at the current key and skips rows whose keys compare lower. Only a
		/// stop on a strictly greater key moves A4ContatosCod there and sets RcdFound5 to 1.
		/// Stopping on an equal key, or running out of rows, leaves the key unchanged and RcdFound5
		/// at 0.
		/// </summary>
		protected void move_next( )
		{
			RcdFound5 = 0;
			/* Using cursor T00056 */
			pr_default.execute(4, new Object[] {A4ContatosCod});
			if ( (pr_default.getStatus(4) != DataStoreProvider.NotFound) )
			{
				while ( (pr_default.getStatus(4) != DataStoreProvider.NotFound) && ( StringUtil.StrCmp(T00056_A4ContatosCod[0], A4ContatosCod) < 0 ) )
				{
					pr_default.readNext(4);
				}
				if ( (pr_default.getStatus(4) != DataStoreProvider.NotFound) && ( StringUtil.StrCmp(T00056_A4ContatosCod[0], A4ContatosCod) > 0 ) )
				{
					A4ContatosCod = T00056_A4ContatosCod[0];
					AssignAttri("", false, "A4ContatosCod", A4ContatosCod);
					RcdFound5 = 1;
				}
			}
			pr_default.close(4);
		}

		/// <summary>
		/// Mirrors move_next with cursor slot 5. It skips keys that compare higher and accepts only
		/// a strictly lower key.
		/// </summary>
		protected void move_previous( )
		{
			RcdFound5 = 0;
			/* Using cursor T00057 */
			pr_default.execute(5, new Object[] {A4ContatosCod});
			if ( (pr_default.getStatus(5) != DataStoreProvider.NotFound) )
			{
				while ( (pr_default.getStatus(5) != DataStoreProvider.NotFound) && ( StringUtil.StrCmp(T00057_A4ContatosCod[0], A4ContatosCod) > 0 ) )
				{
					pr_default.readNext(5);
				}
				if ( (pr_default.getStatus(5) != DataStoreProvider.NotFound) && ( StringUtil.StrCmp(T00057_A4ContatosCod[0], A4ContatosCod) < 0 ) )
				{
					A4ContatosCod = T00057_A4ContatosCod[0];
					AssignAttri("", false, "A4ContatosCod", A4ContatosCod);
					RcdFound5 = 1;
				}
			}
			pr_default.close(5);
		}

		/// <summary>
		/// Chooses the write from the mode, the found flag and whether the key changed since the
		/// load.
		/// </summary>
		protected void btn_enter( )
		{
			nKeyPressed = 1;
			GetKey055( ) ;
			if ( IsIns( ) )
			{
				/* Insert record */
				GX_FocusControl = edtContatosCod_Internalname;
				AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
				// When insertion fails, the focus is cleared so that it does not stay on the key
				// field.
				Insert055( ) ;
				if ( AnyError == 1 )
				{
					GX_FocusControl = "";
					AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
				}
			}
			else
			{
				if ( RcdFound5 == 1 )
				{
					// A found row whose key was edited is not updated. The loaded key is restored
					// and the GXM_getbeforeupd message is raised against CONTATOSCOD.
					if ( StringUtil.StrCmp(A4ContatosCod, Z4ContatosCod) != 0 )
					{
						A4ContatosCod = Z4ContatosCod;
						AssignAttri("", false, "A4ContatosCod", A4ContatosCod);
						GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "CandidateKeyNotFound", 1, "CONTATOSCOD");
						AnyError = 1;
						GX_FocusControl = edtContatosCod_Internalname;
						AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
					}
					else if ( IsDlt( ) )
					{
						delete( ) ;
						AfterTrn( ) ;
						GX_FocusControl = edtContatosCod_Internalname;
						AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
					}
					else
					{
						Update055( ) ;
						GX_FocusControl = edtContatosCod_Internalname;
						AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
					}
				}
				else
				{
					// When no row exists under the current key and the key differs from the loaded
					// one, the input is treated as a new record and inserted.
					if ( StringUtil.StrCmp(A4ContatosCod, Z4ContatosCod) != 0 )
					{
						/* Insert record */
						GX_FocusControl = edtContatosCod_Internalname;
						AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
						Insert055( ) ;
						if ( AnyError == 1 )
						{
							GX_FocusControl = "";
							AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
						}
					}
					else
					{
						// An unchanged key that is no longer found while in "UPD" mode means the
						// row read earlier is gone. This is reported with GXM_recdeleted instead
						// of being inserted.
						if ( StringUtil.StrCmp(Gx_mode, "UPD") == 0 )
						{
							GX_msglist.addItem(context.GetMessage( "GXM_recdeleted", ""), 1, "CONTATOSCOD");
							AnyError = 1;
							GX_FocusControl = edtContatosCod_Internalname;
							AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
						}
						else
						{
							/* Insert record */
							GX_FocusControl = edtContatosCod_Internalname;
							AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
							Insert055( ) ;
							if ( AnyError == 1 )
							{
								GX_FocusControl = "";
								AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
							}
						}
					}
				}
			}
			AfterTrn( ) ;
			// context.nUserReturn is set only after an update or delete that ended without error.
			if ( IsUpd() || IsDlt() )
			{
				if ( AnyError == 0 )
				{
					context.nUserReturn = 1;
				}
			}
		}

		/// <summary>
		/// Deletes only when the key is the one that was loaded. An edited key is reset to
		/// Z4ContatosCod, and GXM_getbeforedlt is raised with focus placed on the key field.
		/// </summary>
		protected void btn_delete( )
		{
			if ( StringUtil.StrCmp(A4ContatosCod, Z4ContatosCod) != 0 )
			{
				A4ContatosCod = Z4ContatosCod;
				AssignAttri("", false, "A4ContatosCod", A4ContatosCod);
				GX_msglist.addItem(context.GetMessage( "GXM_getbeforedlt", ""), 1, "CONTATOSCOD");
				AnyError = 1;
				GX_FocusControl = edtContatosCod_Internalname;
				AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
			}
			else
			{
				delete( ) ;
				AfterTrn( ) ;
				GX_FocusControl = edtContatosCod_Internalname;
				AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
			}
			if ( AnyError == 0 )
			{
			}
		}
	}

}
