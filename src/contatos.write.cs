/*
 * Reads, inserts, updates and deletes one Contatos row keyed by A4ContatosCod through the numbered
 * cursors of pr_default. Insert055, Update055 and delete each run a chain of checks and hook calls
 * gated on AnyError, then one write cursor, and finish in EndLevel055, which commits when AnyError
 * is still 0 and rolls back otherwise. Outside insert mode, CheckOptimisticConcurrency055 first
 * fetches the row through cursor 0 and compares it with the Z-prefixed values, rejecting the write
 * when the row is locked, missing or different. Deletion also rebuilds derived display fields and
 * is refused when cursors 9 to 11 find rows referring to the key. ScanStart055, ScanNext055 and
 * ScanEnd055 walk the keys of cursor 12 one row at a time. AnyError is the shared flag: once a
 * step sets it to 1, later steps are skipped and the transaction ends in rollback.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using GeneXus.Configuration;
using GeneXus.Http;
using GeneXus.Services;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Programs;
using GeneXus.Security;
using GeneXus.Utils;
namespace GeneXus.Programs {
   public partial class contatos : GXDataArea ,System.Web.SessionState.IRequiresSessionState
   {
      /// <summary>
      /// Compares the row in the table with the Z-prefixed values held for this form and sets
      /// AnyError to 1, with a RecordIsLocked or RecordWasChanged message, when they disagree; when
      /// IsIns() is true the method returns without reading anything.
      /// </summary>
      protected void CheckOptimisticConcurrency055( )
      {
         bool gxIsDirty = IsIns() ;
         if ( ! gxIsDirty )
         {
            // Cursor 0 fetches the row for A4ContatosCod into the T00052_ arrays and is left open;
            // EndLevel055 closes it when not in insert mode.
            pr_default.execute(0, new Object[] {A4ContatosCod});
            // The double negation reduces to status == Locked, so only a lock status takes this
            // branch; a NotFound status goes to the comparison branch below.
            gxIsDirty = ! ( (pr_default.getStatus(0) != DataStoreProvider.Locked) ) ;
            if ( gxIsDirty )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_lock", new   Object[]  {"Contatos"}), "RecordIsLocked", 1, "");
               AnyError = 1;
            }
            else
            {
               // Gx_longc carries a found difference across the five comparison groups: once one
               // group sets it, each later group short-circuits to true without comparing its
               // columns.
               Gx_longc = false;
               // A NotFound status counts as a change, so a row that no longer exists is reported
               // as RecordWasChanged rather than RecordIsLocked.
               gxIsDirty = (pr_default.getStatus(0) == DataStoreProvider.NotFound) || !( StringUtil.StrCmp(Z63ContatosLoja, T00052_A63ContatosLoja[0]) == 0 ) || !( StringUtil.StrCmp(Z59ContatosNome, T00052_A59ContatosNome[0]) == 0 ) || !( StringUtil.StrCmp(Z79ContatosDDD1, T00052_A79ContatosDDD1[0]) == 0 ) || !( StringUtil.StrCmp(Z64ContatosTelefone1, T00052_A64ContatosTelefone1[0]) == 0 ) || !( StringUtil.StrCmp(Z82ContatosTelefone2, T00052_A82ContatosTelefone2[0]) == 0 );
               if ( gxIsDirty )
               {
                  Gx_longc = true;
               }
               gxIsDirty = Gx_longc || !( StringUtil.StrCmp(Z80ContatosDDD2, T00052_A80ContatosDDD2[0]) == 0 ) || !( StringUtil.StrCmp(Z76ContatosFone2, T00052_A76ContatosFone2[0]) == 0 ) || !( StringUtil.StrCmp(Z72ContatosLocalizacao, T00052_A72ContatosLocalizacao[0]) == 0 ) || !( StringUtil.StrCmp(Z66ContatosEndereco, T00052_A66ContatosEndereco[0]) == 0 ) || !( StringUtil.StrCmp(Z67ContatosEndNum, T00052_A67ContatosEndNum[0]) == 0 );
               if ( gxIsDirty )
               {
                  Gx_longc = true;
               }
               gxIsDirty = Gx_longc || !( StringUtil.StrCmp(Z68ContatosComplemento, T00052_A68ContatosComplemento[0]) == 0 ) || !( StringUtil.StrCmp(Z81ContatosEmail, T00052_A81ContatosEmail[0]) == 0 ) || !( StringUtil.StrCmp(Z74ContatosCpfCnPj, T00052_A74ContatosCpfCnPj[0]) == 0 ) || !( StringUtil.StrCmp(Z69ContatosCEP, T00052_A69ContatosCEP[0]) == 0 ) || !( StringUtil.StrCmp(Z70ContatosCidade, T00052_A70ContatosCidade[0]) == 0 );
               if ( gxIsDirty )
               {
                  Gx_longc = true;
               }
               gxIsDirty = Gx_longc || !( StringUtil.StrCmp(Z71ContatosUf, T00052_A71ContatosUf[0]) == 0 ) || !( StringUtil.StrCmp(Z75ContatosTipo, T00052_A75ContatosTipo[0]) == 0 ) || !( StringUtil.StrCmp(Z77ContatosTipoCli, T00052_A77ContatosTipoCli[0]) == 0 ) || !( StringUtil.StrCmp(Z78ContatosDistancia, T00052_A78ContatosDistancia[0]) == 0 ) || !( StringUtil.StrCmp(Z33ContatosCodCliPri, T00052_A33ContatosCodCliPri[0]) == 0 );
               if ( gxIsDirty )
               {
                  Gx_longc = true;
               }
               // These five columns are compared with != instead of StrCmp; the other columns in
               // this method are all compared with StrCmp.
               gxIsDirty = Gx_longc || ( Z73ContatosDtaUltAtu != T00052_A73ContatosDtaUltAtu[0] ) || ( Z34ContatosVizinhanca != T00052_A34ContatosVizinhanca[0] ) || !( StringUtil.StrCmp(Z32ContatosCodUsu, T00052_A32ContatosCodUsu[0]) == 0 ) || ( Z83ContatosStatus != T00052_A83ContatosStatus[0] ) || ( Z35ContatosUltAgenda != T00052_A35ContatosUltAgenda[0] );
               // Every column that differs is logged with its Z value as Old and the fetched value
               // as Current, so one failure can write several log entries before the single
               // message is raised.
               if ( gxIsDirty )
               {
                  if ( StringUtil.StrCmp(Z63ContatosLoja, T00052_A63ContatosLoja[0]) != 0 )
                  {
                     GXUtil.WriteLog("contatos:[seudo value changed for attri]"+"ContatosLoja");
                     GXUtil.WriteLogRaw("Old: ",Z63ContatosLoja);
                     GXUtil.WriteLogRaw("Current: ",T00052_A63ContatosLoja[0]);
                  }
                  if ( StringUtil.StrCmp(Z59ContatosNome, T00052_A59ContatosNome[0]) != 0 )
                  {
                     GXUtil.WriteLog("contatos:[seudo value changed for attri]"+"ContatosNome");
                     GXUtil.WriteLogRaw("Old: ",Z59ContatosNome);
                     GXUtil.WriteLogRaw("Current: ",T00052_A59ContatosNome[0]);
                  }
                  if ( StringUtil.StrCmp(Z79ContatosDDD1, T00052_A79ContatosDDD1[0]) != 0 )
                  {
                     GXUtil.WriteLog("contatos:[seudo value changed for attri]"+"ContatosDDD1");
                     GXUtil.WriteLogRaw("Old: ",Z79ContatosDDD1);
                     GXUtil.WriteLogRaw("Current: ",T00052_A79ContatosDDD1[0]);
                  }
                  if ( StringUtil.StrCmp(Z64ContatosTelefone1, T00052_A64ContatosTelefone1[0]) != 0 )
                  {
                     GXUtil.WriteLog("contatos:[seudo value changed for attri]"+"ContatosTelefone1");
                     GXUtil.WriteLogRaw("Old: ",Z64ContatosTelefone1);
                     GXUtil.WriteLogRaw("Current: ",T00052_A64ContatosTelefone1[0]);
                  }
                  if ( StringUtil.StrCmp(Z82ContatosTelefone2, T00052_A82ContatosTelefone2[0]) != 0 )
                  {
                     GXUtil.WriteLog("contatos:[seudo value changed for attri]"+"ContatosTelefone2");
                     GXUtil.WriteLogRaw("Old: ",Z82ContatosTelefone2);
                     GXUtil.WriteLogRaw("Current: ",T00052_A82ContatosTelefone2[0]);
                  }
                  if ( StringUtil.StrCmp(Z80ContatosDDD2, T00052_A80ContatosDDD2[0]) != 0 )
                  {
                     GXUtil.WriteLog("contatos:[seudo value changed for attri]"+"ContatosDDD2");
                     GXUtil.WriteLogRaw("Old: ",Z80ContatosDDD2);
                     GXUtil.WriteLogRaw("Current: ",T00052_A80ContatosDDD2[0]);
                  }
                  if ( StringUtil.StrCmp(Z76ContatosFone2, T00052_A76ContatosFone2[0]) != 0 )
                  {
                     GXUtil.WriteLog("contatos:[seudo value changed for attri]"+"ContatosFone2");
                     GXUtil.WriteLogRaw("Old: ",Z76ContatosFone2);
                     GXUtil.WriteLogRaw("Current: ",T00052_A76ContatosFone2[0]);
                  }
                  if ( StringUtil.StrCmp(Z72ContatosLocalizacao, T00052_A72ContatosLocalizacao[0]) != 0 )
                  {
                     GXUtil.WriteLog("contatos:[seudo value changed for attri]"+"ContatosLocalizacao");
                     GXUtil.WriteLogRaw("Old: ",Z72ContatosLocalizacao);
                     GXUtil.WriteLogRaw("Current: ",T00052_A72ContatosLocalizacao[0]);
                  }
                  if ( StringUtil.StrCmp(Z66ContatosEndereco, T00052_A66ContatosEndereco[0]) != 0 )
                  {
                     GXUtil.WriteLog("contatos:[seudo value changed for attri]"+"ContatosEndereco");
                     GXUtil.WriteLogRaw("Old: ",Z66ContatosEndereco);
                     GXUtil.WriteLogRaw("Current: ",T00052_A66ContatosEndereco[0]);
                  }
                  if ( StringUtil.StrCmp(Z67ContatosEndNum, T00052_A67ContatosEndNum[0]) != 0 )
                  {
                     GXUtil.WriteLog("contatos:[seudo value changed for attri]"+"ContatosEndNum");
                     GXUtil.WriteLogRaw("Old: ",Z67ContatosEndNum);
                     GXUtil.WriteLogRaw("Current: ",T00052_A67ContatosEndNum[0]);
                  }
                  if ( StringUtil.StrCmp(Z68ContatosComplemento, T00052_A68ContatosComplemento[0]) != 0 )
                  {
                     GXUtil.WriteLog("contatos:[seudo value changed for attri]"+"ContatosComplemento");
                     GXUtil.WriteLogRaw("Old: ",Z68ContatosComplemento);
                     GXUtil.WriteLogRaw("Current: ",T00052_A68ContatosComplemento[0]);
                  }
                  if ( StringUtil.StrCmp(Z81ContatosEmail, T00052_A81ContatosEmail[0]) != 0 )
                  {
                     GXUtil.WriteLog("contatos:[seudo value changed for attri]"+"ContatosEmail");
                     GXUtil.WriteLogRaw("Old: ",Z81ContatosEmail);
                     GXUtil.WriteLogRaw("Current: ",T00052_A81ContatosEmail[0]);
                  }
                  if ( StringUtil.StrCmp(Z74ContatosCpfCnPj, T00052_A74ContatosCpfCnPj[0]) != 0 )
                  {
                     GXUtil.WriteLog("contatos:[seudo value changed for attri]"+"ContatosCpfCnPj");
                     GXUtil.WriteLogRaw("Old: ",Z74ContatosCpfCnPj);
                     GXUtil.WriteLogRaw("Current: ",T00052_A74ContatosCpfCnPj[0]);
                  }
                  if ( StringUtil.StrCmp(Z69ContatosCEP, T00052_A69ContatosCEP[0]) != 0 )
                  {
                     GXUtil.WriteLog("contatos:[seudo value changed for attri]"+"ContatosCEP");
                     GXUtil.WriteLogRaw("Old: ",Z69ContatosCEP);
                     GXUtil.WriteLogRaw("Current: ",T00052_A69ContatosCEP[0]);
                  }
                  if ( StringUtil.StrCmp(Z70ContatosCidade, T00052_A70ContatosCidade[0]) != 0 )
                  {
                     GXUtil.WriteLog("contatos:[seudo value changed for attri]"+"ContatosCidade");
                     GXUtil.WriteLogRaw("Old: ",Z70ContatosCidade);
                     GXUtil.WriteLogRaw("Current: ",T00052_A70ContatosCidade[0]);
                  }
                  if ( StringUtil.StrCmp(Z71ContatosUf, T00052_A71ContatosUf[0]) != 0 )
                  {
                     GXUtil.WriteLog("contatos:[seudo value changed for attri]"+"ContatosUf");
                     GXUtil.WriteLogRaw("Old: ",Z71ContatosUf);
                     GXUtil.WriteLogRaw("Current: ",T00052_A71ContatosUf[0]);
                  }
                  if ( StringUtil.StrCmp(Z75ContatosTipo, T00052_A75ContatosTipo[0]) != 0 )
                  {
                     GXUtil.WriteLog("contatos:[seudo value changed for attri]"+"ContatosTipo");
                     GXUtil.WriteLogRaw("Old: ",Z75ContatosTipo);
                     GXUtil.WriteLogRaw("Current: ",T00052_A75ContatosTipo[0]);
                  }
                  if ( StringUtil.StrCmp(Z77ContatosTipoCli, T00052_A77ContatosTipoCli[0]) != 0 )
                  {
                     GXUtil.WriteLog("contatos:[seudo value changed for attri]"+"ContatosTipoCli");
                     GXUtil.WriteLogRaw("Old: ",Z77ContatosTipoCli);
                     GXUtil.WriteLogRaw("Current: ",T00052_A77ContatosTipoCli[0]);
                  }
                  if ( StringUtil.StrCmp(Z78ContatosDistancia, T00052_A78ContatosDistancia[0]) != 0 )
                  {
                     GXUtil.WriteLog("contatos:[seudo value changed for attri]"+"ContatosDistancia");
                     GXUtil.WriteLogRaw("Old: ",Z78ContatosDistancia);
                     GXUtil.WriteLogRaw("Current: ",T00052_A78ContatosDistancia[0]);
                  }
                  if ( StringUtil.StrCmp(Z33ContatosCodCliPri, T00052_A33ContatosCodCliPri[0]) != 0 )
                  {
                     GXUtil.WriteLog("contatos:[seudo value changed for attri]"+"ContatosCodCliPri");
                     GXUtil.WriteLogRaw("Old: ",Z33ContatosCodCliPri);
                     GXUtil.WriteLogRaw("Current: ",T00052_A33ContatosCodCliPri[0]);
                  }
                  // From here on the logging checks use != to match the last comparison group.
                  if ( Z73ContatosDtaUltAtu != T00052_A73ContatosDtaUltAtu[0] )
                  {
                     GXUtil.WriteLog("contatos:[seudo value changed for attri]"+"ContatosDtaUltAtu");
                     GXUtil.WriteLogRaw("Old: ",Z73ContatosDtaUltAtu);
                     GXUtil.WriteLogRaw("Current: ",T00052_A73ContatosDtaUltAtu[0]);
                  }
                  if ( Z34ContatosVizinhanca != T00052_A34ContatosVizinhanca[0] )
                  {
                     GXUtil.WriteLog("contatos:[seudo value changed for attri]"+"ContatosVizinhanca");
                     GXUtil.WriteLogRaw("Old: ",Z34ContatosVizinhanca);
                     GXUtil.WriteLogRaw("Current: ",T00052_A34ContatosVizinhanca[0]);
                  }
                  if ( StringUtil.StrCmp(Z32ContatosCodUsu, T00052_A32ContatosCodUsu[0]) != 0 )
                  {
                     GXUtil.WriteLog("contatos:[seudo value changed for attri]"+"ContatosCodUsu");
                     GXUtil.WriteLogRaw("Old: ",Z32ContatosCodUsu);
                     GXUtil.WriteLogRaw("Current: ",T00052_A32ContatosCodUsu[0]);
                  }
                  if ( Z83ContatosStatus != T00052_A83ContatosStatus[0] )
                  {
                     GXUtil.WriteLog("contatos:[seudo value changed for attri]"+"ContatosStatus");
                     GXUtil.WriteLogRaw("Old: ",Z83ContatosStatus);
                     GXUtil.WriteLogRaw("Current: ",T00052_A83ContatosStatus[0]);
                  }
                  if ( Z35ContatosUltAgenda != T00052_A35ContatosUltAgenda[0] )
                  {
                     GXUtil.WriteLog("contatos:[seudo value changed for attri]"+"ContatosUltAgenda");
                     GXUtil.WriteLogRaw("Old: ",Z35ContatosUltAgenda);
                     GXUtil.WriteLogRaw("Current: ",T00052_A35ContatosUltAgenda[0]);
                  }
                  // Only one message is added however many columns differed; AnyError = 1 makes
                  // Insert055 and Update055 skip their write and makes delete skip its delete, and
                  // EndLevel055 then rolls back.
                  GX_msglist.addItem(context.GetMessage( "GXM_waschg", new   Object[]  {"Contatos"}), "RecordWasChanged", 1, "");
                  AnyError = 1;
               }
            }
         }
      }

      /// <summary>
      /// Inserts a new row: BeforeValidate055, CheckExtendedTable055, ZM055(0), the concurrency
      /// check, AfterConfirm055 and BeforeInsert055 run in that order, each only while AnyError is
      /// 0, then cursor 6 writes all columns.
      /// </summary>
      protected void Insert055( )
      {
         BeforeValidate055( ) ;
         if ( AnyError == 0 )
         {
            CheckExtendedTable055( ) ;
         }
         if ( AnyError == 0 )
         {
            ZM055( 0) ;
            CheckOptimisticConcurrency055( ) ;
            if ( AnyError == 0 )
            {
               AfterConfirm055( ) ;
               if ( AnyError == 0 )
               {
                  BeforeInsert055( ) ;
                  if ( AnyError == 0 )
                  {
                     // The parameter array is positional, with A4ContatosCod first; each
                     // n-prefixed flag sits just before its A value, so adding or moving a column
                     // means changing this list and the update list together.
                     pr_default.execute(6, new Object[] {A4ContatosCod, A63ContatosLoja, A59ContatosNome, A79ContatosDDD1, A64ContatosTelefone1, A82ContatosTelefone2, A80ContatosDDD2, A76ContatosFone2, A72ContatosLocalizacao, A66ContatosEndereco, A67ContatosEndNum, A68ContatosComplemento, A81ContatosEmail, A74ContatosCpfCnPj, A69ContatosCEP, A70ContatosCidade, A71ContatosUf, A75ContatosTipo, A77ContatosTipoCli, A78ContatosDistancia, n33ContatosCodCliPri, A33ContatosCodCliPri, A73ContatosDtaUltAtu, n34ContatosVizinhanca, A34ContatosVizinhanca, A32ContatosCodUsu, A83ContatosStatus, A35ContatosUltAgenda});
                     pr_default.close(6);
                     // The Contatos cache entry is marked updated before the Duplicate test, so it
                     // is marked even when the insert is rejected.
                     dsDefault.SmartCacheProvider.SetUpdated("Contatos") ;
                     // A Duplicate status sets AnyError, which skips the success message and makes
                     // EndLevel055 roll back.
                     if ( (pr_default.getStatus(6) == DataStoreProvider.Duplicate) )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
                        AnyError = 1;
                     }
                     if ( AnyError == 0 )
                     {
                        if ( AnyError == 0 )
                        {
                           // The success message passes 0 as its third argument, where every error
                           // message in this class passes 1.
                           GX_msglist.addItem(context.GetMessage( "GXM_sucadded", ""), "SuccessfullyAdded", 0, "", true);
                           ResetCaption050( ) ;
                        }
                     }
                  }
                  else
                  {
                     GX_msglist.addItem(context.GetMessage( "GXM_unexp", ""), 1, "");
                     AnyError = 1;
                  }
               }
            }
            else
            {
               // When the concurrency check fails, Load055 runs in place of the write, and
               // EndLevel055 still follows.
               Load055( ) ;
            }
            // EndLevel055 runs on both the success and failure paths once the first two checks
            // passed, and picks commit or rollback from AnyError.
            EndLevel055( ) ;
         }
         // Runs in every case, including when an early check failed and EndLevel055 was never
         // reached.
         CloseExtendedTableCursors055( ) ;
      }

      /// <summary>
      /// Updates the row for A4ContatosCod with the same gate sequence as Insert055, except that
      /// ZM055(0) is not called and a failed concurrency check goes straight to EndLevel055 without
      /// Load055.
      /// </summary>
      protected void Update055( )
      {
         BeforeValidate055( ) ;
         if ( AnyError == 0 )
         {
            CheckExtendedTable055( ) ;
         }
         if ( AnyError == 0 )
         {
            CheckOptimisticConcurrency055( ) ;
            if ( AnyError == 0 )
            {
               AfterConfirm055( ) ;
               if ( AnyError == 0 )
               {
                  BeforeUpdate055( ) ;
                  if ( AnyError == 0 )
                  {
                     // Here A4ContatosCod comes last, after all column values, while in the insert
                     // it comes first.
                     pr_default.execute(7, new Object[] {A63ContatosLoja, A59ContatosNome, A79ContatosDDD1, A64ContatosTelefone1, A82ContatosTelefone2, A80ContatosDDD2, A76ContatosFone2, A72ContatosLocalizacao, A66ContatosEndereco, A67ContatosEndNum, A68ContatosComplemento, A81ContatosEmail, A74ContatosCpfCnPj, A69ContatosCEP, A70ContatosCidade, A71ContatosUf, A75ContatosTipo, A77ContatosTipoCli, A78ContatosDistancia, n33ContatosCodCliPri, A33ContatosCodCliPri, A73ContatosDtaUltAtu, n34ContatosVizinhanca, A34ContatosVizinhanca, A32ContatosCodUsu, A83ContatosStatus, A35ContatosUltAgenda, A4ContatosCod});
                     pr_default.close(7);
                     dsDefault.SmartCacheProvider.SetUpdated("Contatos") ;
                     // A Locked status after the write sets AnyError, but DeferredUpdate055 is
                     // still called; the rollback happens later in EndLevel055.
                     if ( (pr_default.getStatus(7) == DataStoreProvider.Locked) )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_lock", new   Object[]  {"Contatos"}), "RecordIsLocked", 1, "");
                        AnyError = 1;
                     }
                     DeferredUpdate055( ) ;
                     if ( AnyError == 0 )
                     {
                        // nUserReturn = 1 is set only in update or delete mode; EndLevel055 puts
                        // it back to 0 if AnyError is nonzero by then.
                        if ( ( AnyError == 0 ) && ( IsUpd() || IsDlt() ) )
                        {
                           if ( AnyError == 0 )
                           {
                              context.nUserReturn = 1;
                           }
                        }
                     }
                     else
                     {
                        // Reached after a Locked status, adding a second, generic message to the
                        // lock message.
                        GX_msglist.addItem(context.GetMessage( "GXM_unexp", ""), 1, "");
                        AnyError = 1;
                     }
                  }
               }
            }
            EndLevel055( ) ;
         }
         CloseExtendedTableCursors055( ) ;
      }

      /// <summary>
      /// Called by Update055 between the write and its error test; with an empty body it leaves
      /// AnyError unchanged.
      /// </summary>
      protected void DeferredUpdate055( )
      {
      }

      /// <summary>
      /// Deletes the row for A4ContatosCod: after the concurrency check, OnDeleteControls055
      /// rebuilds derived values and can veto the delete when other rows refer to the key, then
      /// cursor 8 removes the row.
      /// </summary>
      protected void delete( )
      {
         BeforeValidate055( ) ;
         if ( AnyError == 0 )
         {
            CheckOptimisticConcurrency055( ) ;
         }
         if ( AnyError == 0 )
         {
            OnDeleteControls055( ) ;
            // AfterConfirm055 runs even when OnDeleteControls055 has set AnyError; only the test
            // that follows stops the delete.
            AfterConfirm055( ) ;
            if ( AnyError == 0 )
            {
               BeforeDelete055( ) ;
               if ( AnyError == 0 )
               {
                  pr_default.execute(8, new Object[] {A4ContatosCod});
                  pr_default.close(8);
                  // The status of cursor 8 is not read; the cache entry is marked updated as soon
                  // as the cursor closes.
                  dsDefault.SmartCacheProvider.SetUpdated("Contatos") ;
                  if ( AnyError == 0 )
                  {
                     if ( ( AnyError == 0 ) && ( IsUpd() || IsDlt() ) )
                     {
                        if ( AnyError == 0 )
                        {
                           context.nUserReturn = 1;
                        }
                     }
                  }
                  else
                  {
                     GX_msglist.addItem(context.GetMessage( "GXM_unexp", ""), 1, "");
                     AnyError = 1;
                  }
               }
            }
         }
         // Gx_mode is set to DLT for EndLevel055 and restored from sMode5 afterwards, and each
         // change is pushed with AssignAttri, so EndLevel055 runs in delete mode whatever mode the
         // form was in.
         sMode5 = Gx_mode;
         Gx_mode = "DLT";
         AssignAttri("", false, "Gx_mode", Gx_mode);
         EndLevel055( ) ;
         Gx_mode = sMode5;
         AssignAttri("", false, "Gx_mode", Gx_mode);
      }

      /// <summary>
      /// Runs standaloneModal, then rebuilds the derived address and distance fields, then runs
      /// three existence checks, any of which can set AnyError and stop the delete.
      /// </summary>
      protected void OnDeleteControls055( )
      {
         standaloneModal( ) ;
         if ( AnyError == 0 )
         {
            AV14Pgmname = "Contatos";
            AssignAttri("", false, "AV14Pgmname", AV14Pgmname);
            // Example: Endereco "Rua A", EndNum "10", Complemento "", CEP "01000", Cidade "Centro
            // " and Uf "XY" give "Rua A ,10", an empty line, then "01000 Centro/XY"; only Cidade
            // is trimmed.
            A65ContatosEndCompleto = A66ContatosEndereco + " ," + A67ContatosEndNum + StringUtil.NewLine( ) + A68ContatosComplemento + StringUtil.NewLine( ) + A69ContatosCEP + " " + StringUtil.Trim( A70ContatosCidade) + "/" + A71ContatosUf;
            AssignAttri("", false, "A65ContatosEndCompleto", A65ContatosEndCompleto);
            // The distance text is parsed with "." as the decimal separator and multiplied by
            // 1000, so "1.5" becomes 1500 and "0.25" becomes 250; the value is pushed to the
            // client with one decimal.
            A85ContatosDistanciaN = (double)(NumberUtil.Val( A78ContatosDistancia, ".")*1000);
            AssignAttri("", false, "A85ContatosDistanciaN", StringUtil.LTrimStr( (decimal)(A85ContatosDistanciaN), 8, 1));
            // Below 1000 the label shows the computed number with an m suffix, so 250 gives
            // "Distância: 250.0m"; at 1000 or more it shows the original text with km, so "1.5"
            // gives "Distância: 1.5 km".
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
         if ( AnyError == 0 )
         {
            // Cursors 9, 10 and 11 each look for a row that refers to A4ContatosCod; all three run
            // even after one has found a match, so each blocking relation adds its own
            // CannotDeleteReferencedRecord message.
            pr_default.execute(9, new Object[] {A4ContatosCod});
            if ( (pr_default.getStatus(9) != DataStoreProvider.NotFound) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_del", new   Object[]  {"Ultimos Contatos"}), "CannotDeleteReferencedRecord", 1, "");
               AnyError = 1;
            }
            // Each cursor is closed right after its status is read, before the next one opens.
            pr_default.close(9);
            pr_default.execute(10, new Object[] {A4ContatosCod});
            if ( (pr_default.getStatus(10) != DataStoreProvider.NotFound) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_del", new   Object[]  {"Abordagem"}), "CannotDeleteReferencedRecord", 1, "");
               AnyError = 1;
            }
            pr_default.close(10);
            pr_default.execute(11, new Object[] {A4ContatosCod});
            if ( (pr_default.getStatus(11) != DataStoreProvider.NotFound) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_del", new   Object[]  {"ContAgenda"}), "CannotDeleteReferencedRecord", 1, "");
               AnyError = 1;
            }
            pr_default.close(11);
         }
      }

      /// <summary>
      /// Ends a transaction for insert, update and delete: commits pr_default when AnyError is 0,
      /// otherwise rolls back, and in both cases sets IsModified to 0.
      /// </summary>
      protected void EndLevel055( )
      {
         // Cursor 0 is opened by CheckOptimisticConcurrency055 only outside insert mode, so it is
         // closed only then.
         if ( ! IsIns( ) )
         {
            pr_default.close(0);
         }
         if ( AnyError == 0 )
         {
            BeforeComplete055( ) ;
         }
         if ( AnyError == 0 )
         {
            context.CommitDataStores( "contatos", pr_default);
            if ( AnyError == 0 )
            {
               // ConfirmValues050 runs only when AnyError is still 0 after the commit, while
               // trnEnded = 1 is set whenever the commit path was taken.
               ConfirmValues050( ) ;
            }
            trnEnded = 1;
         }
         else
         {
            context.RollbackDataStores( "contatos", pr_default);
         }
         IsModified = 0;
         // On error wjLoc is emptied and nUserReturn is reset to 0, undoing the nUserReturn = 1
         // set by Update055 or delete.
         if ( AnyError != 0 )
         {
            context.wjLoc = "";
            context.nUserReturn = 0;
         }
      }

      /// <summary>
      /// Opens cursor 12 and loads the first key into A4ContatosCod; ScanNext055 advances the same
      /// cursor and ScanEnd055 closes it, so the three must be used in that order on one open
      /// cursor.
      /// </summary>
      public void ScanStart055( )
      {
         pr_default.execute(12);
         // Reset before the status test so that a 1 left from an earlier scan never survives an
         // empty result.
         RcdFound5 = 0;
         if ( (pr_default.getStatus(12) != DataStoreProvider.NotFound) )
         {
            RcdFound5 = 1;
            A4ContatosCod = T000514_A4ContatosCod[0];
            AssignAttri("", false, "A4ContatosCod", A4ContatosCod);
         }
      }

      /// <summary>
      /// Reads the next row of the open cursor 12; at the end RcdFound5 becomes 0 and A4ContatosCod
      /// keeps the last key that was read.
      /// </summary>
      protected void ScanNext055( )
      {
         pr_default.readNext(12);
         RcdFound5 = 0;
         if ( (pr_default.getStatus(12) != DataStoreProvider.NotFound) )
         {
            RcdFound5 = 1;
            A4ContatosCod = T000514_A4ContatosCod[0];
            AssignAttri("", false, "A4ContatosCod", A4ContatosCod);
         }
      }

      /// <summary>
      /// Needed after ScanStart055 to release cursor 12, including when the scan stopped before
      /// RcdFound5 reached 0.
      /// </summary>
      protected void ScanEnd055( )
      {
         pr_default.close(12);
      }

      /// <summary>
      /// AfterConfirm055 and the Before methods below have empty bodies; each call site tests
      /// AnyError right after them, so setting AnyError to 1 inside one would stop its operation.
      /// </summary>
      protected void AfterConfirm055( )
      {
      }

      protected void BeforeInsert055( )
      {
      }

      protected void BeforeUpdate055( )
      {
      }

      protected void BeforeDelete055( )
      {
      }

      protected void BeforeComplete055( )
      {
      }

      /// <summary>
      /// Called first by Insert055, Update055 and delete, before any check or cursor.
      /// </summary>
      protected void BeforeValidate055( )
      {
      }

   }
}
