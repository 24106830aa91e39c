/*
 * Declares assembly-level update settings with the BrateNixUpdateable attribute. The test reads
 * the attribute back and checks that Label, Priority and IsEnabled return its three constructor
 * values.
 */
using System;
using Xunit;

[assembly: BrateNixUpdateable("http://localhost/updates", 12, true)]

public class UpdateSettingsTests {
    [Fact]
    public void AssemblyGivesBackItsUpdateSettings() {
        var settings = (BrateNixUpdateable)Attribute.GetCustomAttribute(
            typeof(UpdateSettingsTests).Assembly, typeof(BrateNixUpdateable));
        Assert.Equal("http://localhost/updates", settings.Label);
        Assert.Equal(12, settings.Priority);
        Assert.True(settings.IsEnabled);
    }
}
