/*
 * Creates data-access service objects by reflection, so callers depend only on the IDal interfaces
 * and not on the concrete classes. Each factory method appends a fixed class name to the namespace
 * prefix from Common. It then loads the assembly named by DAL_ASSEMBLYNAME and instantiates that
 * type through its public parameterless constructor. The methods share no state beyond the
 * constant and the prefix, and they need no call order.
 */
using System.Reflection;
using DALRETIX.InvoiceMgr.IDal;
using DALRETIX.InvoiceMgr.Util;

namespace DALRETIX.InvoiceMgr.DataFactory
{
	/// <summary>
	/// Every member is static and follows one pattern. A new service needs an interface, a class of
	/// the matching name in the loaded assembly's namespace, and a method shaped like those below.
	/// </summary>
	public class OledbDataFactory
	{
		/// <summary>
		/// Simple assembly name passed to Assembly.Load. If the runtime cannot resolve it,
		/// Assembly.Load throws instead of returning null, so a missing assembly fails loudly on
		/// the first factory call.
		/// </summary>
		private const string DAL_ASSEMBLYNAME = "Data";

		public static ITransOperService CreateTransOperService()
		{
			// The class name is joined to the prefix with a dot, so a prefix of A.B yields the
			// type name A.B.TransOperService. The lookup is case-sensitive.
			string fullClassName = Common.DALNAMESPACE + ".TransOperService";
			// There are two silent null outcomes. CreateInstance returns null when no type of that
			// name exists, and the as cast returns null when the type exists but does not
			// implement the interface. Callers can therefore get null without any exception.
			// Assembly.Load returns the already-loaded assembly on repeat calls.
			return Assembly.Load(DAL_ASSEMBLYNAME).CreateInstance(fullClassName) as ITransOperService;
		}

		public static ITaxpayerService CreateTaxpayerService()
		{
			string fullClassName = Common.DALNAMESPACE + ".TaxpayerService";
			return Assembly.Load(DAL_ASSEMBLYNAME).CreateInstance(fullClassName) as ITaxpayerService;
		}

		public static IUserService CreateUserService()
		{
			string fullClassName = Common.DALNAMESPACE + ".UserService";
			return Assembly.Load(DAL_ASSEMBLYNAME).CreateInstance(fullClassName) as IUserService;
		}

		public static IBasicDataNameService CreateBasicDataNameService()
		{
			string fullClassName = Common.DALNAMESPACE + ".BasicDataNameService";
			return Assembly.Load(DAL_ASSEMBLYNAME).CreateInstance(fullClassName) as IBasicDataNameService;
		}

		public static IBasicDataService CreateBasicDataService()
		{
			string fullClassName = Common.DALNAMESPACE + ".BasicDataService";
			return Assembly.Load(DAL_ASSEMBLYNAME).CreateInstance(fullClassName) as IBasicDataService;
		}

		public static IInvoiceTypeService CreateInvoiceTypeService()
		{
			string fullClassName = Common.DALNAMESPACE + ".InvoiceTypeService";
			return Assembly.Load(DAL_ASSEMBLYNAME).CreateInstance(fullClassName) as IInvoiceTypeService;
		}
		
		/// <summary>
		/// Same load-and-instantiate steps as CreateTransOperService. A class name typed
		/// differently here compiles fine and only shows up as a null return at runtime.
		/// </summary>
		public static IInvoiceBookService CreateInvoiceBookService()
		{
			string fullClassName = Common.DALNAMESPACE + ".InvoiceBookService";
			return Assembly.Load(DAL_ASSEMBLYNAME).CreateInstance(fullClassName) as IInvoiceBookService;
		}

		public static IIndustryService CreateIndustryService()
		{
			string fullClassName = Common.DALNAMESPACE + ".IndustryService";
			return Assembly.Load(DAL_ASSEMBLYNAME).CreateInstance(fullClassName) as IIndustryService;
		}

		public static IInvoiceService CreateInvoiceService()
		{
			string fullClassName = Common.DALNAMESPACE + ".InvoiceService";
			return Assembly.Load(DAL_ASSEMBLYNAME).CreateInstance(fullClassName) as IInvoiceService;
		}

		public static IRedInvoiceService CreateRedInvoiceService()
		{
			string fullClassName = Common.DALNAMESPACE + ".RedInvoiceService";
			return Assembly.Load(DAL_ASSEMBLYNAME).CreateInstance(fullClassName) as IRedInvoiceService;
		}

		/// <summary>
		/// The string literal and the returned interface must name the same concept. The compiler
		/// checks neither against the classes in the loaded assembly.
		/// </summary>
		public static IUniversalInvoiceService CreateUniversalInvoiceService()
		{
			string fullClassName = Common.DALNAMESPACE + ".UniversalInvoiceService";
			return Assembly.Load(DAL_ASSEMBLYNAME).CreateInstance(fullClassName) as IUniversalInvoiceService;
		}

		public static IUniversalInvoiceProductService CreateUniversalInvoiceProductService()
		{
			string fullClassName = Common.DALNAMESPACE + ".UniversalInvoiceProductService";
			return Assembly.Load(DAL_ASSEMBLYNAME).CreateInstance(fullClassName) as IUniversalInvoiceProductService;
		}

		public static IUsedcarInvoiceService CreateUsedcarInvoiceService()
		{
			string fullClassName = Common.DALNAMESPACE + ".UsedcarInvoiceService";
			return Assembly.Load(DAL_ASSEMBLYNAME).CreateInstance(fullClassName) as IUsedcarInvoiceService;
		}

		public static ITransportInvoiceService CreateTransportInvoiceService()
		{
			string fullClassName = Common.DALNAMESPACE + ".TransportInvoiceService";
			return Assembly.Load(DAL_ASSEMBLYNAME).CreateInstance(fullClassName) as ITransportInvoiceService;
		}

		public static ITransportInvoiceProjectService CreateTransportInvoiceProjectService()
		{
			string fullClassName = Common.DALNAMESPACE + ".TransportInvoiceProjectService";
			return Assembly.Load(DAL_ASSEMBLYNAME).CreateInstance(fullClassName) as ITransportInvoiceProjectService;
		}

		/// <summary>
		/// Like every method here, this creates a new object on each call rather than caching one.
		/// </summary>
		public static IOutfallInvoiceService CreateOutfallInvoiceService()
		{
			string fullClassName = Common.DALNAMESPACE + ".OutfallInvoiceService";
			return Assembly.Load(DAL_ASSEMBLYNAME).CreateInstance(fullClassName) as IOutfallInvoiceService;
		}

		public static IPassengerInvoiceService CreatePassengerInvoiceService()
		{
			string fullClassName = Common.DALNAMESPACE + ".PassengerInvoiceService";
			return Assembly.Load(DAL_ASSEMBLYNAME).CreateInstance(fullClassName) as IPassengerInvoiceService;
		}

		public static ICustomerService CreateCustomerService()
		{
			string fullClassName = Common.DALNAMESPACE + ".CustomerService";
			return Assembly.Load(DAL_ASSEMBLYNAME).CreateInstance(fullClassName) as ICustomerService;
		}

		public static IProductService CreateProductService()
		{
			string fullClassName = Common.DALNAMESPACE + ".ProductService";
			return Assembly.Load(DAL_ASSEMBLYNAME).CreateInstance(fullClassName) as IProductService;
		}

		public static IUserFieldService CreateUserFieldService()
		{
			string fullClassName = Common.DALNAMESPACE + ".UserFieldService";
			return Assembly.Load(DAL_ASSEMBLYNAME).CreateInstance(fullClassName) as IUserFieldService;
		}

		public static IUserFieldValueService CreateUserFieldValueService()
		{
			string fullClassName = Common.DALNAMESPACE + ".UserFieldValueService";
			return Assembly.Load(DAL_ASSEMBLYNAME).CreateInstance(fullClassName) as IUserFieldValueService;
		}

		public static IUserColumnValueService CreateUserColumnValueService()
		{
			string fullClassName = Common.DALNAMESPACE + ".UserColumnValueService";
			return Assembly.Load(DAL_ASSEMBLYNAME).CreateInstance(fullClassName) as IUserColumnValueService;
		}

		public static IMessageService CreateMessageService()
		{
			string fullClassName = Common.DALNAMESPACE + ".MessageService";
			// Each call returns a fresh MessageService object, so any state it keeps is not shared
			// between two callers of this factory.
			return Assembly.Load(DAL_ASSEMBLYNAME).CreateInstance(fullClassName) as IMessageService;
		}
	}
}
