/*
 * Starts the example with typed commands and checks its output for error text.
 */
using Xunit;

public class StartTests
{
    [Fact]
    public void ExampleLoadsSceneZeroAndAnswersCommands()
    {
        // Run.Example turns each "; " into a newline, so this sends three command lines.
        string output = Run.Example("frames 2; show; quit");
        Assert.DoesNotContain("error", output);
        Assert.DoesNotContain("Exception", output);
    }
}
