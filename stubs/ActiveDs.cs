// Stand-in for ActiveDs, the COM interop assembly of Windows' ADSI (Active DS Type Library).
// AD_Export.cs and ExportSelection.cs import the namespace but call none of its members, and
// ADSI can't be had off Windows, so an empty namespace keeps those using lines compiling.
namespace ActiveDs
{
}
