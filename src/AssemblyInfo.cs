using System.Reflection;

//
// FAM3 のアセンブリに関する一般情報は以下の属性セットをとおして制御されます。
// アセンブリに関連付けられている情報を変更するには、
// これらの属性値を変更してください。
//
[assembly: AssemblyTitle("Welbetor.RTT.FAM3")]
[assembly: AssemblyDescription("FAstar Maintenance Management Module (v3.0) class library")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("Welbetor Electric Corporation")]
[assembly: AssemblyProduct("Fastar Support Tool")]
[assembly: AssemblyCopyright("Copyright (C) Welbetor Electric Corporation 2006, All Rights Reserved")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]		

// 
// アセンブリのバージョン情報は以下の 4 つの値で構成されています :
//
//      主バージョン
//      副バージョン 
//      ビルド番号
//      リビジョン番号

[assembly: AssemblyVersion("1.0.1.32008")]
