using System.Reflection;
using System.Runtime.CompilerServices;

// 与请求头中的version（1.0）一致；版本检查按它比较
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: InternalsVisibleTo("BraveTra.Tests")]
