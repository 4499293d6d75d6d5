using GeneXus.Application;
using GeneXus.Utils;

namespace GeneXus.Programs.servicios
{
	/// <summary>
	/// The earnings (percepciones) and deductions (deducciones) of a company.
	/// </summary>
	public class SdtSDTWizardPerDeducc
	{
		public SdtSDTWizardPerDeducc( IGxContext context )
		{
			gxTpr_Percepciones = new GXBaseCollection<SdtSDTWizardPerDeducc_Concepto>( context, "SDTWizardPerDeducc.Concepto", "PredictiveSetup");
			gxTpr_Deducciones = new GXBaseCollection<SdtSDTWizardPerDeducc_Concepto>( context, "SDTWizardPerDeducc.Concepto", "PredictiveSetup");
		}

		public GXBaseCollection<SdtSDTWizardPerDeducc_Concepto> gxTpr_Percepciones { get; set; }

		public GXBaseCollection<SdtSDTWizardPerDeducc_Concepto> gxTpr_Deducciones { get; set; }
	}

	/// <summary>
	/// One earning or deduction: its key and description.
	/// </summary>
	public class SdtSDTWizardPerDeducc_Concepto
	{
		public SdtSDTWizardPerDeducc_Concepto( IGxContext context )
		{
		}

		public string gxTpr_Clave { get; set; } = "";

		public string gxTpr_Descripcion { get; set; } = "";
	}

}
