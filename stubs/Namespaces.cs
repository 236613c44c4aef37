// The runtime's namespaces that the page names in its using lines and takes nothing from.
namespace GeneXus.Cache { }
namespace GeneXus.Configuration { }
namespace GeneXus.Data { }
namespace GeneXus.Db { }
namespace GeneXus.Procedure { }
namespace GeneXus.Security { }
namespace GeneXus.Services { }
namespace GeneXus.Web { }
namespace GeneXus.Web.Security { }
