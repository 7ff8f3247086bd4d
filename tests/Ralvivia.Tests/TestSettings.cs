using System;
using System.Reflection;
using Xunit;
using Xunit.Sdk;

// The WinForms tests share one Mono message loop and the machine-wide updater settings: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
[assembly: Ralvivia.Tests.FinalizedBetweenTests]

namespace Ralvivia.Tests
{
	/// <summary>
	/// What a test left behind (the fonts of its closed windows above all) is finalized before the next test
	/// starts, while no window draws: libgdiplus frees a font on the finalizer thread, and one freed while the
	/// message loop drew text once ended a CI run with a native double free.
	/// </summary>
	sealed class FinalizedBetweenTestsAttribute : BeforeAfterTestAttribute
	{
		public override void After(MethodInfo methodUnderTest)
		{
			GC.Collect();
			GC.WaitForPendingFinalizers();
		}
	}
}
