using Xunit;

namespace Ralvivia.Tests
{
	public class StarterAdminTests
	{
		[Fact]
		public void Placeholder() { }
	}
}
