using System.IO;
using System.Linq;
using Xunit;

public class ExampleTests : EngineTest {
	// o exemplo joga a fase 1-1; andar sobre as balas conta as balas, e o pulo sobe
	[Fact]
	public void ExampleWalksOverCandiesAndJumps () {
		StringWriter output = new StringWriter();
		Program.Play(new StringReader("right 1\njump\nwait 0.3\n"), output);
		string[] lines = output.ToString().Split('\n');
		Assert.Contains("player (7.00, 1.00)", lines[0]);
		Assert.Contains("candies x03", lines[0]);
		float y = float.Parse(lines[2].Split('(', ')')[1].Split(',')[1], System.Globalization.CultureInfo.InvariantCulture);
		Assert.True(y > 2);
	}
}
