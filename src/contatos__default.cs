/*
 * Gives the data layer the SQL text of each cursor that contatos runs through pr_default, with the
 * array position serving as the cursor number. So cursor 0 is the locking read whose row fills the
 * T00052 buffers, 6 to 8 are the insert, update and delete, 9 to 11 are the reference checks, and
 * 12 is the full key scan read into T000514.
 */
using System;
using GeneXus.Data.NTier;
namespace GeneXus.Programs {
   // The cursors of contatos by position; each query lists the columns of the buffers that
   // initialize gives it, in their order ("IS NULL" for an n-flag), and a true n-flag among the
   // parameters writes NULL.
   public class contatos__default : DataStoreHelperBase
   {
      /// <summary>
      /// Cursors 0 to 2 share these 28 columns so that their rows line up with the same buffers.
      /// Reordering, adding or removing a name changes what all three reads place in each buffer
      /// slot.
      /// </summary>
      const string Columns = "ContatosCod, ContatosLoja, ContatosNome, ContatosDDD1, ContatosTelefone1, ContatosTelefone2, ContatosDDD2, ContatosFone2, ContatosLocalizacao, ContatosEndereco, ContatosEndNum, ContatosComplemento, ContatosEmail, ContatosCpfCnPj, ContatosCEP, ContatosCidade, ContatosUf, ContatosTipo, ContatosTipoCli, ContatosDistancia, ContatosCodCliPri, ContatosCodCliPri IS NULL, ContatosDtaUltAtu, ContatosVizinhanca, ContatosVizinhanca IS NULL, ContatosCodUsu, ContatosStatus, ContatosUltAgenda";

      /// <summary>
      /// Builds a new array on each call. Inserting or removing an entry shifts every later cursor
      /// number that contatos passes to execute, readNext and close.
      /// </summary>
      public override string[] getCursors( )
      {
         // Cursor 0 locks the row with NOWAIT, so a row held by another transaction fails at once
         // instead of waiting, and the concurrency check reports that as a lock. Cursors 9 to 11
         // stop at one row because only existence matters. Cursors 4 and 5 return the keys above
         // and below a given key.
         return new string[] {
            /* T00052 */ "SELECT " + Columns + " FROM Contatos WHERE ContatosCod = @p0 FOR UPDATE NOWAIT",
            /* T00053 */ "SELECT " + Columns + " FROM Contatos WHERE ContatosCod = @p0",
            /* T00054 */ "SELECT " + Columns + " FROM Contatos WHERE ContatosCod = @p0",
            /* T00055 */ "SELECT ContatosCod FROM Contatos WHERE ContatosCod = @p0",
            /* T00056 */ "SELECT ContatosCod FROM Contatos WHERE ContatosCod > @p0 ORDER BY ContatosCod",
            /* T00057 */ "SELECT ContatosCod FROM Contatos WHERE ContatosCod < @p0 ORDER BY ContatosCod DESC",
            /* T00058 */ "INSERT INTO Contatos (ContatosCod, ContatosLoja, ContatosNome, ContatosDDD1, ContatosTelefone1, ContatosTelefone2, ContatosDDD2, ContatosFone2, ContatosLocalizacao, ContatosEndereco, ContatosEndNum, ContatosComplemento, ContatosEmail, ContatosCpfCnPj, ContatosCEP, ContatosCidade, ContatosUf, ContatosTipo, ContatosTipoCli, ContatosDistancia, ContatosCodCliPri, ContatosDtaUltAtu, ContatosVizinhanca, ContatosCodUsu, ContatosStatus, ContatosUltAgenda) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14, @p15, @p16, @p17, @p18, @p19, CASE WHEN @p20 THEN NULL ELSE @p21 END, @p22, CASE WHEN @p23 THEN NULL ELSE @p24 END, @p25, @p26, @p27)",
            /* T00059 */ "UPDATE Contatos SET ContatosLoja = @p0, ContatosNome = @p1, ContatosDDD1 = @p2, ContatosTelefone1 = @p3, ContatosTelefone2 = @p4, ContatosDDD2 = @p5, ContatosFone2 = @p6, ContatosLocalizacao = @p7, ContatosEndereco = @p8, ContatosEndNum = @p9, ContatosComplemento = @p10, ContatosEmail = @p11, ContatosCpfCnPj = @p12, ContatosCEP = @p13, ContatosCidade = @p14, ContatosUf = @p15, ContatosTipo = @p16, ContatosTipoCli = @p17, ContatosDistancia = @p18, ContatosCodCliPri = CASE WHEN @p19 THEN NULL ELSE @p20 END, ContatosDtaUltAtu = @p21, ContatosVizinhanca = CASE WHEN @p22 THEN NULL ELSE @p23 END, ContatosCodUsu = @p24, ContatosStatus = @p25, ContatosUltAgenda = @p26 WHERE ContatosCod = @p27",
            /* T000510 */ "DELETE FROM Contatos WHERE ContatosCod = @p0",
            /* T000511 */ "SELECT ULTCONId FROM ULTCON WHERE ContatosCod = @p0 LIMIT 1",
            /* T000512 */ "SELECT AbordagemId FROM Abordagem WHERE ContatosCod = @p0 LIMIT 1",
            /* T000513 */ "SELECT ContatosCod, AgendaData FROM ContAgenda WHERE ContatosCod = @p0 LIMIT 1",
            /* T000514 */ "SELECT ContatosCod FROM Contatos ORDER BY ContatosCod",
         };
      }
   }
}
