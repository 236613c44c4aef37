// Stand-in for the web runtime that the page is built on (its base class, form and controls):
// a small working replacement written from the page's calls, not the runtime itself.
using System.Web;
using GeneXus.Application;
using GeneXus.Utils;

namespace GeneXus.Http
{
   // The IHttpHandler that the host calls: one page object a request.
   public abstract class GXDataArea : IHttpHandler
   {
      protected GxContext context;
      protected msglist GX_msglist = new msglist( );

      public bool IsReusable => false;

      public void ProcessRequest( HttpContext httpContext )
      {
         context = new GxContext( httpContext );
         try
         {
            initialize( );
            webExecute( );
         }
         finally
         {
            context.CloseDataStores( );
         }
      }

      public abstract void initialize( );

      // The page's own request handling: read the request, run its events, write the answer.
      protected abstract void webExecute( );

      // Hand a changed value or property to the browser. A full-page post-back writes the page
      // from its fields, so there is nothing to queue here.
      public void AssignAttri( string prefix, bool sendAjax, string name, string value )
      {
      }

      public void AssignProp( string prefix, bool sendAjax, string control, string property, string value, bool sendAjax2 )
      {
      }
   }

   public class GXWebForm
   {
      public string Caption = "";
   }
}

namespace GeneXus.WebControls
{
   public class GXUserControl
   {
   }
}
