/*
 * Exposes a Java push-analytics interface to .NET, where each call on IPushBaseAnalytics reaches
 * the Java object through the invoker type named in its Register attribute.
 */
using System;
using Android.Runtime;

namespace Galvorio.Torrelio.Push.Utils.Ha {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.galvorio.torrelio.push.utils.ha']/interface[@name='PushBaseAnalytics']"
	[Register ("com/galvorio/torrelio/push/utils/ha/PushBaseAnalytics", "", "Galvorio.Torrelio.Push.Utils.Ha.IPushBaseAnalyticsInvoker")]
	public partial interface IPushBaseAnalytics : IJavaObject, IDisposable
	{
		/// <summary>
		/// The JNI signature maps Report to Java's void report(Context, String, Bundle), and the
		/// connector names the handler used when Java calls a .NET implementation.
		/// </summary>
		[Register ("report", "(Landroid/content/Context;Ljava/lang/String;Landroid/os/Bundle;)V", "GetReport_Landroid_content_Context_Ljava_lang_String_Landroid_os_Bundle_Handler:Galvorio.Torrelio.Push.Utils.Ha.IPushBaseAnalyticsInvoker, Galvorio.Torrelio.Push")]
		void Report (Android.Content.Context? p0, string? p1, Android.OS.Bundle? p2);

	}
}
