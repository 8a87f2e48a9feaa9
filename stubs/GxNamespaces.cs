/* Stand-in for the GeneXus runtime: namespaces that the generated pieces name in their usings and that nothing else fills. */
namespace GeneXus.Cache { }
namespace GeneXus.Storage { }
namespace GeneXus.Reports { }
namespace GeneXus.Http.Server { }
namespace GeneXus.Http.Client { }
namespace GeneXus.Resources { }
namespace GeneXus.Mail { }
namespace GeneXus.XML { }
namespace GeneXus.Search { }
namespace GeneXus.Security { }
namespace GeneXus.DataAccess { }
namespace Jayrock.Json { }
