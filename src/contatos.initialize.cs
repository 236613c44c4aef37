/*
 * Resets the contatos page object to a known starting state and connects its data buffers. The
 * string fields listed here become empty, the date fields DateTime.MinValue, and a new web form,
 * panel user control, WWP context objects and the current session are assigned. It then allocates
 * one-element buffers for each database statement and passes them, grouped by statement, to a
 * DataStoreProvider built over contatos__default. Last, it sets the program name and overwrites
 * three date fields with the current time, so those assignments must stay after the resets or the
 * resets would undo them.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Xml.Serialization;
using GeneXus;
using GeneXus.Http;
using GeneXus.Db;
using GeneXus.Data.NTier;
using GeneXus.Utils;
using System.Web.SessionState;

using GeneXus.Programs;
namespace GeneXus.Programs {
  public partial class contatos : GXDataArea, System.Web.SessionState.IRequiresSessionState
  {
    /// <summary>
    /// Only allocates and assigns, with no database access of its own, so every buffer leaves this
    /// method holding its empty default.
    /// </summary>
    public override void initialize( )
    {
      // Text fields start as empty strings rather than null, so string operations on them never
      // meet a null reference.
      sPrefix = "";
      wcpOGx_mode = "";
      wcpOAV7ContatosCod = "";
      // The Z fields cover the same ContatosCod to ContatosUltAgenda columns as the A fields
      // further down, and both groups are reset here.
      Z4ContatosCod = "";
      Z63ContatosLoja = "";
      Z59ContatosNome = "";
      Z79ContatosDDD1 = "";
      Z64ContatosTelefone1 = "";
      Z82ContatosTelefone2 = "";
      Z80ContatosDDD2 = "";
      Z76ContatosFone2 = "";
      Z72ContatosLocalizacao = "";
      Z66ContatosEndereco = "";
      Z67ContatosEndNum = "";
      Z68ContatosComplemento = "";
      Z81ContatosEmail = "";
      Z74ContatosCpfCnPj = "";
      Z69ContatosCEP = "";
      Z70ContatosCidade = "";
      Z71ContatosUf = "";
      Z75ContatosTipo = "";
      Z77ContatosTipoCli = "";
      Z78ContatosDistancia = "";
      Z33ContatosCodCliPri = "";
      // Z73 is reset to MinValue here but is overwritten with the current time at the end of the
      // method, while Z35 keeps MinValue.
      Z73ContatosDtaUltAtu = DateTime.MinValue;
      Z32ContatosCodUsu = "";
      Z35ContatosUltAgenda = DateTime.MinValue;
      scmdbuf = "";
      gxfirstwebparm = "";
      gxfirstwebparm_bkp = "";
      GXKey = "";
      PreviousTooltip = "";
      PreviousCaption = "";
      // A new form and panel control object is created on every call, so nothing from an earlier
      // form or control carries over.
      Form = new GeneXus.Http.GXWebForm();
      GX_FocusControl = "";
      lblTextblocktitle_Jsonclick = "";
      ClassString = "";
      StyleString = "";
      // This control pairs with the Dvpanel_tableattributes strings reset further down, which also
      // start empty.
      ucDvpanel_tableattributes = new GeneXus.WebControls.GXUserControl();
      lblTextblockcontatoscod_Jsonclick = "";
      sStyleString = "";
      TempTags = "";
      // A65 and A84 appear only in this group: they have no Z counterpart and no buffer in any
      // statement group below.
      A4ContatosCod = "";
      A63ContatosLoja = "";
      A59ContatosNome = "";
      A64ContatosTelefone1 = "";
      A82ContatosTelefone2 = "";
      lblTextblockcontatosendereco_Jsonclick = "";
      A66ContatosEndereco = "";
      A67ContatosEndNum = "";
      A68ContatosComplemento = "";
      A81ContatosEmail = "";
      A74ContatosCpfCnPj = "";
      A69ContatosCEP = "";
      A70ContatosCidade = "";
      A71ContatosUf = "";
      A78ContatosDistancia = "";
      A35ContatosUltAgenda = DateTime.MinValue;
      bttBtntrn_enter_Jsonclick = "";
      bttBtntrn_cancel_Jsonclick = "";
      bttBtntrn_delete_Jsonclick = "";
      A33ContatosCodCliPri = "";
      A79ContatosDDD1 = "";
      A80ContatosDDD2 = "";
      A76ContatosFone2 = "";
      A72ContatosLocalizacao = "";
      A75ContatosTipo = "";
      A77ContatosTipoCli = "";
      A73ContatosDtaUltAtu = DateTime.MinValue;
      A32ContatosCodUsu = "";
      A65ContatosEndCompleto = "";
      A84ContatosDistanciaM = "";
      AV14Pgmname = "";
      Dvpanel_tableattributes_Objectcall = "";
      Dvpanel_tableattributes_Class = "";
      Dvpanel_tableattributes_Height = "";
      // Starts as an empty property collection, and nothing is added to it in this method.
      forbiddenHiddens = new GXProperties();
      hsh = "";
      sMode5 = "";
      sEvt = "";
      EvtGridId = "";
      EvtRowId = "";
      sEvtType = "";
      // Both objects are built on the same context that the provider and the date calls below use.
      AV8WWPContext = new wwpbaseobjects.SdtWWPContext(context);
      AV11TrnContext = new wwpbaseobjects.SdtWWPTransactionContext(context);
      // The session comes from the context rather than being created here; implementing
      // IRequiresSessionState is what lets ASP.NET give this page session state.
      AV12WebSession = context.GetSession();
      // Every buffer from here down to T000514 has exactly one element, so it holds one row's
      // value at a time; the "" or MinValue is what it contains before any statement fills it.
      T00054_A4ContatosCod = new string[] {""} ;
      T00054_A63ContatosLoja = new string[] {""} ;
      T00054_A59ContatosNome = new string[] {""} ;
      T00054_A79ContatosDDD1 = new string[] {""} ;
      T00054_A64ContatosTelefone1 = new string[] {""} ;
      T00054_A82ContatosTelefone2 = new string[] {""} ;
      T00054_A80ContatosDDD2 = new string[] {""} ;
      T00054_A76ContatosFone2 = new string[] {""} ;
      T00054_A72ContatosLocalizacao = new string[] {""} ;
      T00054_A66ContatosEndereco = new string[] {""} ;
      T00054_A67ContatosEndNum = new string[] {""} ;
      T00054_A68ContatosComplemento = new string[] {""} ;
      T00054_A81ContatosEmail = new string[] {""} ;
      T00054_A74ContatosCpfCnPj = new string[] {""} ;
      T00054_A69ContatosCEP = new string[] {""} ;
      T00054_A70ContatosCidade = new string[] {""} ;
      T00054_A71ContatosUf = new string[] {""} ;
      T00054_A75ContatosTipo = new string[] {""} ;
      T00054_A77ContatosTipoCli = new string[] {""} ;
      T00054_A78ContatosDistancia = new string[] {""} ;
      T00054_A33ContatosCodCliPri = new string[] {""} ;
      // Each bool buffer for 33 and 34 sits right after its value buffer and is passed in the same
      // group, at the matching position.
      T00054_n33ContatosCodCliPri = new bool[] {false} ;
      T00054_A73ContatosDtaUltAtu = new DateTime[] {DateTime.MinValue} ;
      T00054_A34ContatosVizinhanca = new bool[] {false} ;
      T00054_n34ContatosVizinhanca = new bool[] {false} ;
      T00054_A32ContatosCodUsu = new string[] {""} ;
      // Like the other numeric buffers, this starts at 0 from the array default, not from an
      // explicit initializer.
      T00054_A83ContatosStatus = new short[1] ;
      T00054_A35ContatosUltAgenda = new DateTime[] {DateTime.MinValue} ;
      // The T00055 group has a single buffer, for ContatosCod alone, unlike the 28-buffer groups
      // of T00052, T00053 and T00054.
      T00055_A4ContatosCod = new string[] {""} ;
      // T00053 repeats the same 28 buffers, in the same order, as T00054 and T00052.
      T00053_A4ContatosCod = new string[] {""} ;
      T00053_A63ContatosLoja = new string[] {""} ;
      T00053_A59ContatosNome = new string[] {""} ;
      T00053_A79ContatosDDD1 = new string[] {""} ;
      T00053_A64ContatosTelefone1 = new string[] {""} ;
      T00053_A82ContatosTelefone2 = new string[] {""} ;
      T00053_A80ContatosDDD2 = new string[] {""} ;
      T00053_A76ContatosFone2 = new string[] {""} ;
      T00053_A72ContatosLocalizacao = new string[] {""} ;
      T00053_A66ContatosEndereco = new string[] {""} ;
      T00053_A67ContatosEndNum = new string[] {""} ;
      T00053_A68ContatosComplemento = new string[] {""} ;
      T00053_A81ContatosEmail = new string[] {""} ;
      T00053_A74ContatosCpfCnPj = new string[] {""} ;
      T00053_A69ContatosCEP = new string[] {""} ;
      T00053_A70ContatosCidade = new string[] {""} ;
      T00053_A71ContatosUf = new string[] {""} ;
      T00053_A75ContatosTipo = new string[] {""} ;
      T00053_A77ContatosTipoCli = new string[] {""} ;
      T00053_A78ContatosDistancia = new string[] {""} ;
      T00053_A33ContatosCodCliPri = new string[] {""} ;
      T00053_n33ContatosCodCliPri = new bool[] {false} ;
      T00053_A73ContatosDtaUltAtu = new DateTime[] {DateTime.MinValue} ;
      T00053_A34ContatosVizinhanca = new bool[] {false} ;
      T00053_n34ContatosVizinhanca = new bool[] {false} ;
      T00053_A32ContatosCodUsu = new string[] {""} ;
      T00053_A83ContatosStatus = new short[1] ;
      T00053_A35ContatosUltAgenda = new DateTime[] {DateTime.MinValue} ;
      // T00056 and T00057 also carry only a ContatosCod buffer each.
      T00056_A4ContatosCod = new string[] {""} ;
      T00057_A4ContatosCod = new string[] {""} ;
      T00052_A4ContatosCod = new string[] {""} ;
      T00052_A63ContatosLoja = new string[] {""} ;
      T00052_A59ContatosNome = new string[] {""} ;
      T00052_A79ContatosDDD1 = new string[] {""} ;
      T00052_A64ContatosTelefone1 = new string[] {""} ;
      T00052_A82ContatosTelefone2 = new string[] {""} ;
      T00052_A80ContatosDDD2 = new string[] {""} ;
      T00052_A76ContatosFone2 = new string[] {""} ;
      T00052_A72ContatosLocalizacao = new string[] {""} ;
      T00052_A66ContatosEndereco = new string[] {""} ;
      T00052_A67ContatosEndNum = new string[] {""} ;
      T00052_A68ContatosComplemento = new string[] {""} ;
      T00052_A81ContatosEmail = new string[] {""} ;
      T00052_A74ContatosCpfCnPj = new string[] {""} ;
      T00052_A69ContatosCEP = new string[] {""} ;
      T00052_A70ContatosCidade = new string[] {""} ;
      T00052_A71ContatosUf = new string[] {""} ;
      T00052_A75ContatosTipo = new string[] {""} ;
      T00052_A77ContatosTipoCli = new string[] {""} ;
      T00052_A78ContatosDistancia = new string[] {""} ;
      T00052_A33ContatosCodCliPri = new string[] {""} ;
      T00052_n33ContatosCodCliPri = new bool[] {false} ;
      T00052_A73ContatosDtaUltAtu = new DateTime[] {DateTime.MinValue} ;
      T00052_A34ContatosVizinhanca = new bool[] {false} ;
      T00052_n34ContatosVizinhanca = new bool[] {false} ;
      T00052_A32ContatosCodUsu = new string[] {""} ;
      T00052_A83ContatosStatus = new short[1] ;
      T00052_A35ContatosUltAgenda = new DateTime[] {DateTime.MinValue} ;
      // T000511 and T000512 each have a single int buffer, for ULTCONId and AbordagemId
      // respectively.
      T000511_A12ULTCONId = new int[1] ;
      T000512_A6AbordagemId = new int[1] ;
      T000513_A4ContatosCod = new string[] {""} ;
      // T000513 pairs a ContatosCod string with an AgendaData date in each row it holds.
      T000513_A7AgendaData = new DateTime[] {DateTime.MinValue} ;
      T000514_A4ContatosCod = new string[] {""} ;
      sDynURL = "";
      FormProcess = "";
      bodyStyle = "";
      // i73 starts at MinValue like Z73 and A73, and all three get the current time once the
      // provider is built.
      i73ContatosDtaUltAtu = DateTime.MinValue;
      // The outer array holds thirteen groups, in this order: T00052, T00053, T00054, T00055,
      // T00056, T00057, three empty groups, then T000511 to T000514. Groups and the buffers inside
      // them are passed by position only, with no names, so inserting, removing or reordering one
      // hands values to the wrong fields. For example, index 9 is T000511's single int buffer, and
      // in each 28-buffer group index 21 is the n33 flag. The three empty groups hold places that
      // get no output buffers.
      pr_default = new DataStoreProvider(context, new contatos__default(),
         new Object[][] {
             new Object[] {
            T00052_A4ContatosCod, T00052_A63ContatosLoja, T00052_A59ContatosNome, T00052_A79ContatosDDD1, T00052_A64ContatosTelefone1, T00052_A82ContatosTelefone2, T00052_A80ContatosDDD2, T00052_A76ContatosFone2, T00052_A72ContatosLocalizacao, T00052_A66ContatosEndereco,
            T00052_A67ContatosEndNum, T00052_A68ContatosComplemento, T00052_A81ContatosEmail, T00052_A74ContatosCpfCnPj, T00052_A69ContatosCEP, T00052_A70ContatosCidade, T00052_A71ContatosUf, T00052_A75ContatosTipo, T00052_A77ContatosTipoCli, T00052_A78ContatosDistancia,
            T00052_A33ContatosCodCliPri, T00052_n33ContatosCodCliPri, T00052_A73ContatosDtaUltAtu, T00052_A34ContatosVizinhanca, T00052_n34ContatosVizinhanca, T00052_A32ContatosCodUsu, T00052_A83ContatosStatus, T00052_A35ContatosUltAgenda
            }
            , new Object[] {
            T00053_A4ContatosCod, T00053_A63ContatosLoja, T00053_A59ContatosNome, T00053_A79ContatosDDD1, T00053_A64ContatosTelefone1, T00053_A82ContatosTelefone2, T00053_A80ContatosDDD2, T00053_A76ContatosFone2, T00053_A72ContatosLocalizacao, T00053_A66ContatosEndereco,
            T00053_A67ContatosEndNum, T00053_A68ContatosComplemento, T00053_A81ContatosEmail, T00053_A74ContatosCpfCnPj, T00053_A69ContatosCEP, T00053_A70ContatosCidade, T00053_A71ContatosUf, T00053_A75ContatosTipo, T00053_A77ContatosTipoCli, T00053_A78ContatosDistancia,
            T00053_A33ContatosCodCliPri, T00053_n33ContatosCodCliPri, T00053_A73ContatosDtaUltAtu, T00053_A34ContatosVizinhanca, T00053_n34ContatosVizinhanca, T00053_A32ContatosCodUsu, T00053_A83ContatosStatus, T00053_A35ContatosUltAgenda
            }
            , new Object[] {
            T00054_A4ContatosCod, T00054_A63ContatosLoja, T00054_A59ContatosNome, T00054_A79ContatosDDD1, T00054_A64ContatosTelefone1, T00054_A82ContatosTelefone2, T00054_A80ContatosDDD2, T00054_A76ContatosFone2, T00054_A72ContatosLocalizacao, T00054_A66ContatosEndereco,
            T00054_A67ContatosEndNum, T00054_A68ContatosComplemento, T00054_A81ContatosEmail, T00054_A74ContatosCpfCnPj, T00054_A69ContatosCEP, T00054_A70ContatosCidade, T00054_A71ContatosUf, T00054_A75ContatosTipo, T00054_A77ContatosTipoCli, T00054_A78ContatosDistancia,
            T00054_A33ContatosCodCliPri, T00054_n33ContatosCodCliPri, T00054_A73ContatosDtaUltAtu, T00054_A34ContatosVizinhanca, T00054_n34ContatosVizinhanca, T00054_A32ContatosCodUsu, T00054_A83ContatosStatus, T00054_A35ContatosUltAgenda
            }
            , new Object[] {
            T00055_A4ContatosCod
            }
            , new Object[] {
            T00056_A4ContatosCod
            }
            , new Object[] {
            T00057_A4ContatosCod
            }
            , new Object[] {
            }
            , new Object[] {
            }
            , new Object[] {
            }
            , new Object[] {
            T000511_A12ULTCONId
            }
            , new Object[] {
            T000512_A6AbordagemId
            }
            , new Object[] {
            T000513_A4ContatosCod, T000513_A7AgendaData
            }
            , new Object[] {
            T000514_A4ContatosCod
            }
         }
      );
      // Replaces the empty name assigned earlier with the fixed program name.
      AV14Pgmname = "Contatos";
      // Runs only after the provider exists, and each of the three lines calls DateTimeUtil.Now
      // separately, so the stored times can differ by whatever time passes between the calls.
      Z73ContatosDtaUltAtu = DateTimeUtil.Now( context);
      A73ContatosDtaUltAtu = DateTimeUtil.Now( context);
      // This overwrites the MinValue that i73 was given in the resets above, leaving Z73, A73 and
      // i73 all holding a current timestamp.
      i73ContatosDtaUltAtu = DateTimeUtil.Now( context);
   }

}

}
