using GeneXus.Application;
namespace GeneXus.Programs.wwpbaseobjects {
   // The program's context of the signed-in user and of the transaction that a page runs in;
   // contatos only constructs them.
   public class SdtWWPContext
   {
      public SdtWWPContext( GxContext context )
      {
      }
   }

   public class SdtWWPTransactionContext
   {
      public SdtWWPTransactionContext( GxContext context )
      {
      }
   }
}
