using GeneXus.Application;

namespace GeneXus.Programs.seguridad
{
	/// <summary>
	/// The session of a signed-in user.
	/// </summary>
	public class SdtSDTSesion
	{
		public SdtSDTSesion( IGxContext context )
		{
		}

		public long gxTpr_Usuarioid { get; set; }
	}

}
