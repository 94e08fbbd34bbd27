/*
 * Checks that the FPS readout appears on screen within the 720x1280 bounds and disappears once the
 * script is disabled.
 */
using System.Globalization;
using System.Text.RegularExpressions;
using Xunit;

public class ShowFpsTests : Run
{
	[Fact]
	public void ReadoutShowsFrameTimeAndRateOnScreenUntilDisabled()
	{
		string screen = Do("wait 6", "show");
		// 16.7 ms is 1000/60, the host's fixed frame time, so the rate reads exactly 60.00.
		Match readout = Regex.Match(screen, "FPS Display: \"16\\.7ms 60\\.00FPS\" at \\(([0-9.]+), ([0-9.]+)\\)");
		Assert.True(readout.Success, screen);
		Assert.InRange(float.Parse(readout.Groups[1].Value, CultureInfo.InvariantCulture), 0, 720);
		Assert.InRange(float.Parse(readout.Groups[2].Value, CultureInfo.InvariantCulture), 0, 1280);

		Find<ShowFPS>().enabled = false;
		Assert.DoesNotContain("FPS Display", Do("wait 0.1", "show"));
	}
}
