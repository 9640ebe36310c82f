using Xunit;

public class StartTests
{
	[Fact]
	public void NewPlayerGetsAnAdThenPlayerSelect ()
	{
		Play play = new Play();
		string run = play.Do("wait 7");
		Assert.Matches("Chartboost: interstitial at Default|AdColony: video ad in zone YOUR_ADCOLONY_ZONE_ID", run);
		Assert.Contains("level MenuPlayer", run);
		string show = play.Show();
		Assert.Contains("Difficulty=1", show);
		Assert.Contains("FlagAus", show);
		Assert.Contains("Batsman material Batsman_Aus", show);
	}
}
