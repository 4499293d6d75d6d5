// Stand-in for the generator's .NET runtime: collections, logging and loading a procedure by
// name, with only the members that the procedures call.
using System;
using System.Collections.Generic;
using System.Linq;
using GeneXus.Application;

namespace GeneXus.Utils
{
	public static class GXUtil
	{
		public static void SaveToEventLog( string source, Exception e )
		{
			Console.Error.WriteLine( source + ": " + e );
		}
	}

	/// <summary>
	/// A list of structured items; the item type's name and namespace are not needed here.
	/// </summary>
	public class GXBaseCollection<T> : List<T>
	{
		public GXBaseCollection( IGxContext context, string type, string nameSpace )
		{
		}
	}
}

namespace GeneXus.Metadata
{
	public static class ClassLoader
	{
		/// <summary>
		/// Creates nameSpace.className from the loaded assemblies (every object builds into one
		/// assembly here, so assemblyName is not used) and invokes method on it. Out parameters
		/// come back in args.
		/// </summary>
		public static void Execute( string assemblyName, string nameSpace, string className, Object[] constructorArgs, string method, Object[] args )
		{
			string fullName = nameSpace + "." + className;
			Type type = AppDomain.CurrentDomain.GetAssemblies().Select( assembly => assembly.GetType( fullName ) ).FirstOrDefault( found => found != null )
				?? throw new TypeLoadException( "Class not found: " + fullName );
			type.GetMethod( method ).Invoke( Activator.CreateInstance( type, constructorArgs ), args );
		}
	}
}
