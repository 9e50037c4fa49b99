// Stand-in for Microsoft's Small Basic library (Microsoft.SmallBasic.Library), which no registry serves:
// only the members that the program calls, on the console.
using System;
using System.Globalization;
using System.Threading;

namespace Microsoft.SmallBasic.Library
{
#pragma warning disable CS0660, CS0661 // comparisons only, as Small Basic uses them
    public struct Primitive
    {
        private readonly string text;

        private Primitive(string text) { this.text = text; }

        public static implicit operator Primitive(string text) => new Primitive(text);

        // Numbers print as Small Basic's decimal numbers do: in plain digits, to 15 significant digits.
        public static implicit operator Primitive(double number) => new Primitive(number.ToString("0.############################"));

        // Text that is not a number counts as 0 in arithmetic.
        internal double Number => double.TryParse(text, out var number) ? number : 0;

        private bool IsNumber => double.TryParse(text, out _);

        public override string ToString() => text ?? "";

        public static bool ConvertToBoolean(Primitive value) => value.text == "True";

        private static Primitive Boolean(bool value) => value ? "True" : "False";

        public static Primitive operator +(Primitive left, Primitive right) =>
            left.IsNumber && right.IsNumber ? left.Number + right.Number : left.ToString() + right.ToString();

        public static Primitive operator ==(Primitive left, Primitive right) =>
            Boolean(left.IsNumber && right.IsNumber ? left.Number == right.Number : left.ToString() == right.ToString());

        public static Primitive operator !=(Primitive left, Primitive right) => Boolean(!ConvertToBoolean(left == right));

        public static Primitive operator <=(Primitive left, Primitive right) => Boolean(left.Number <= right.Number);

        public static Primitive operator >=(Primitive left, Primitive right) => Boolean(left.Number >= right.Number);
    }

    public static class Math
    {
        public static Primitive Power(Primitive baseNumber, Primitive exponent) => System.Math.Pow(baseNumber.Number, exponent.Number);
    }

    public static class Program
    {
        public static void Delay(Primitive milliseconds) => Thread.Sleep((int)milliseconds.Number);
    }

    public static class TextWindow
    {
        public static Primitive Title { set => Console.Title = value.ToString(); }

        public static void Write(Primitive data) => Console.Write(data);

        public static void WriteLine(Primitive data) => Console.WriteLine(data);

        // One line; at the end of the input an empty value.
        public static Primitive Read() => Console.ReadLine() ?? "";

        // In a terminal, waits for a key so that the screen can be read; with input piped in, goes on.
        public static void PauseIfVisible()
        {
            if (Console.IsInputRedirected) return;
            Console.Write("Press any key to continue...");
            Console.ReadKey(true);
        }
    }
}

namespace Microsoft.SmallBasic.Library.Internal
{
    public static class SmallBasicApplication
    {
        // Numbers read and print in the invariant culture, as Small Basic's do.
        public static void BeginProgram() => CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;

        // Nothing to release on the console.
        public static void EndProgram() { }
    }
}
