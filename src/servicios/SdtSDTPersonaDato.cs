using GeneXus.Application;

namespace GeneXus.Programs.servicios
{
	/// <summary>
	/// The personal data of an employee: tax id (RFC) and name.
	/// </summary>
	public class SdtSDTPersonaDato
	{
		public SdtSDTPersonaDato( IGxContext context )
		{
		}

		public string gxTpr_Rfc { get; set; } = "";

		public string gxTpr_Nombre { get; set; } = "";
	}

}
