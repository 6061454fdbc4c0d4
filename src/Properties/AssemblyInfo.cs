using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// アセンブリに関する一般情報
[assembly: AssemblyTitle("DQ36BigFontEditor")]
[assembly: AssemblyProduct("DQ36BigFontEditor")]
[assembly: ComVisible(false)]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
// テストから内部クラスを使えるようにします
[assembly: InternalsVisibleTo("DQ36BigFontEditor.Tests")]
