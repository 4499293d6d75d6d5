// Calls the three entry points as a main program does, on the database that
// GX_CONNECTION_DEFAULT_DATASOURCE names, and prints what each returns.
using System;
using GeneXus.Application;
using GeneXus.Programs.seguridad;
using GeneXus.Programs.servicios;
using GeneXus.Utils;

// Exactly three arguments are required; any other count prints the usage line and ends with exit
// code 2 before any database work.
if ( args.Length != 3 )
{
	Console.Error.WriteLine( "usage: example <UsuarioId> <Vinculo> <RazonSocialRFC>" );
	return 2;
}
// Only the user id is set on the session; a non-numeric first argument makes long.Parse throw
// before any query runs.
SdtSDTSesion sesion = new SdtSDTSesion( new GxContext() ) { gxTpr_Usuarioid = long.Parse( args[0] ) };

// The wizard id found here feeds both later calls, so every listing below is limited to that one
// wizard.
new cwizardconsultadatos().execute( sesion, out long wizardId );
Console.WriteLine( "WizardId: " + wizardId );

new cwizardpersonavinculos().execute( sesion, wizardId, args[1], out GXBaseCollection<SdtSDTPersonaDato> empleados, out short status, out string mensajes );
Console.WriteLine( "Empleados vinculados a " + args[1] + ": Status " + status + " " + mensajes );
foreach ( SdtSDTPersonaDato empleado in empleados )
{
	Console.WriteLine( "  " + empleado.gxTpr_Rfc + " " + empleado.gxTpr_Nombre );
}

// mensajes is reused, so the message printed below is this call's and not the earlier one.
new ewizardlistadopercepcionesdeducciones().execute( sesion, wizardId, args[2], out SdtSDTWizardPerDeducc listado, out short estatus, out mensajes );
Console.WriteLine( "Percepciones y deducciones de " + args[2] + ": Estatus " + estatus + " " + mensajes );
foreach ( SdtSDTWizardPerDeducc_Concepto percepcion in listado.gxTpr_Percepciones )
{
	Console.WriteLine( "  P " + percepcion.gxTpr_Clave + " " + percepcion.gxTpr_Descripcion );
}
foreach ( SdtSDTWizardPerDeducc_Concepto deduccion in listado.gxTpr_Deducciones )
{
	Console.WriteLine( "  D " + deduccion.gxTpr_Clave + " " + deduccion.gxTpr_Descripcion );
}
return 0;
