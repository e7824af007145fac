using System.Resources;


using System.Reflection;
using System.Windows.Forms;


namespace Storage
{
	/// <summary>
	/// Summary description for StringResource.
	/// </summary>
	public class StringResource
	{
		public StringResource()
		{
		}
		/// <summary>
		/// Get string from specific assembly
		/// </summary>
		public static string GetStringFromResource(Assembly assem,string stringName)
		{			
			// Reads from the MoTrip_PPC.StringResource resources in the given assembly; an unknown
			// name gives null.
			ResourceManager rm = new ResourceManager("MoTrip_PPC.StringResource", assem);
			return rm.GetString(stringName);
		}	
		
	}
}
