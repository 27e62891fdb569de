using ZKFPEngXControl;
using Xunit;

namespace ZKFPEngXControl.Tests
{
	public class EngineTests
	{
		[Fact]
		public void EngineStarts()
		{
			ZKFPEngX fp = new ZKFPEngX();
			Assert.Equal(0, fp.InitEngine());
			fp.EndEngine();
		}
	}
}
