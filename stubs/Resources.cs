// Stand-in for the runtime's resources namespace, which the procedures name only in a using.
// An empty namespace is not visible through an assembly reference, so src/ compiles this file too.
namespace GeneXus.Resources
{
}
