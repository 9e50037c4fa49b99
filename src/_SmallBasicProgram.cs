/// <summary>
/// Prints the place values of a number system whose base the user types, as that base raised to the
/// powers 0 through 9, and repeats until the user declines. The outer loop runs while gamestate
/// equals 1: it reads the base, prints ten places separated by bars, then asks whether to go again.
/// The inner loop steps the exponent p from 0 to 9 and writes each power with a short pause. The
/// fields are static, so each pass overwrites the previous base, exponent and choice.
/// </summary>
internal sealed class _SmallBasicProgram
{
    private static Microsoft.SmallBasic.Library.Primitive gamestate;

    private static Microsoft.SmallBasic.Library.Primitive @base;

    private static Microsoft.SmallBasic.Library.Primitive p;

    private static Microsoft.SmallBasic.Library.Primitive choice;

    internal static void _Main()
    {
        Microsoft.SmallBasic.Library.Internal.SmallBasicApplication.BeginProgram();
        Microsoft.SmallBasic.Library.TextWindow.Title = (Microsoft.SmallBasic.Library.Primitive)"Create your own number system";
        // Starting at 1 makes the outer loop run at least once.
        gamestate = (Microsoft.SmallBasic.Library.Primitive)1d;
        while (true) {
            if (!Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(gamestate == (Microsoft.SmallBasic.Library.Primitive)1d)) {
                break;
            }
            Microsoft.SmallBasic.Library.TextWindow.Write((Microsoft.SmallBasic.Library.Primitive)"Pick the base of your number system: ");
            // The typed value goes straight into Math.Power with no check that it is numeric.
            @base = Microsoft.SmallBasic.Library.TextWindow.Read();
            Microsoft.SmallBasic.Library.TextWindow.WriteLine((Microsoft.SmallBasic.Library.Primitive)"");
            // The heading names the largest place, base to the 9th; for base 10 that is
            // 1000000000.
            Microsoft.SmallBasic.Library.TextWindow.WriteLine((Microsoft.SmallBasic.Library.Primitive)"These are the places, from 1s to " + Microsoft.SmallBasic.Library.Math.Power(@base, (Microsoft.SmallBasic.Library.Primitive)9d) + (Microsoft.SmallBasic.Library.Primitive)"s");
            p = (Microsoft.SmallBasic.Library.Primitive)0d;
            while (true) {
                // Exponents 0 through 9 inclusive give ten places.
                if (!Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((p <= (Microsoft.SmallBasic.Library.Primitive)9d))) {
                    break;
                }
                // Pauses 150 ms before each place, so the row appears one value at a time.
                Microsoft.SmallBasic.Library.Program.Delay((Microsoft.SmallBasic.Library.Primitive)150d);
                // The bar is left off after the last place; for base 2 the row reads "1 | 2 | 4 |
                // … | 512".
                if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(p != (Microsoft.SmallBasic.Library.Primitive)9d)) {
                    Microsoft.SmallBasic.Library.TextWindow.Write(Microsoft.SmallBasic.Library.Math.Power(@base, p) + (Microsoft.SmallBasic.Library.Primitive)" | ");
                } else {
                    Microsoft.SmallBasic.Library.TextWindow.Write(Microsoft.SmallBasic.Library.Math.Power(@base, p));
                }
                p += (Microsoft.SmallBasic.Library.Primitive)1d;
            }
            Microsoft.SmallBasic.Library.TextWindow.WriteLine((Microsoft.SmallBasic.Library.Primitive)"");
            Microsoft.SmallBasic.Library.TextWindow.WriteLine((Microsoft.SmallBasic.Library.Primitive)"");
            Microsoft.SmallBasic.Library.TextWindow.WriteLine((Microsoft.SmallBasic.Library.Primitive)"What do you want to do?");
            Microsoft.SmallBasic.Library.TextWindow.WriteLine((Microsoft.SmallBasic.Library.Primitive)"( 1 ) Go Again");
            Microsoft.SmallBasic.Library.TextWindow.WriteLine((Microsoft.SmallBasic.Library.Primitive)"( 2 ) E X I T");
            Microsoft.SmallBasic.Library.TextWindow.Write((Microsoft.SmallBasic.Library.Primitive)"Choice: ");
            choice = Microsoft.SmallBasic.Library.TextWindow.Read();
            // Only an input equal to 1 repeats; 2, any other number or text sets gamestate to 0
            // and ends the loop.
            if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(choice == (Microsoft.SmallBasic.Library.Primitive)1d)) {
                gamestate = (Microsoft.SmallBasic.Library.Primitive)1d;
            } else {
                gamestate = (Microsoft.SmallBasic.Library.Primitive)0d;
            }
        }
        Microsoft.SmallBasic.Library.TextWindow.PauseIfVisible();
        Microsoft.SmallBasic.Library.Internal.SmallBasicApplication.EndProgram();
    }
}
