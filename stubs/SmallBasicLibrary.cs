// Stand-in for the Small Basic library: only the members that src/_SmallBasicProgram.cs calls,
// written from those calls for a console on .NET.
using System;
using System.Globalization;

namespace Microsoft.SmallBasic.Library {
    /// <summary>A value that is text, and a number where its text reads as one.</summary>
    public struct Primitive {
        private readonly string text;
        private Primitive(string text) { this.text = text; }
        public static implicit operator Primitive(string text) => new Primitive(text);
        public static implicit operator Primitive(double number) => new Primitive(number.ToString(CultureInfo.InvariantCulture));
        public override string ToString() => text ?? "";
        private static double? Number(Primitive value) =>
            double.TryParse(value.ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out var number) ? number : null;
        private static Primitive Truth(bool value) => value ? "True" : "False";
        public static Primitive operator +(Primitive left, Primitive right) =>
            Number(left) is double a && Number(right) is double b ? a + b : left.ToString() + right.ToString();
        public static Primitive operator >(Primitive left, Primitive right) => Truth(Number(left) > Number(right));
        public static Primitive operator <(Primitive left, Primitive right) => Truth(Number(left) < Number(right));
        public static Primitive operator ==(Primitive left, Primitive right) => Truth(left.ToString() == right.ToString());
        public static Primitive operator !=(Primitive left, Primitive right) => Truth(left.ToString() != right.ToString());
        public static bool ConvertToBoolean(Primitive value) => value.ToString().Equals("True", StringComparison.OrdinalIgnoreCase);
    }

    public static class TextWindow {
        private static bool written;
        public static Primitive Title { set => Console.Title = value.ToString(); }
        public static void WriteLine(Primitive value) {
            Console.WriteLine(value.ToString());
            written = true;
        }
        /// <summary>Once anything was written, waits for a key; redirected input gives a character or its end.</summary>
        public static void PauseIfVisible() {
            if (!written) return;
            Console.WriteLine("Press any key to continue...");
            if (Console.IsInputRedirected) Console.Read(); else Console.ReadKey(true);
        }
    }

    public static class Clock {
        public static Primitive Time => DateTime.Now.ToLongTimeString();
        public static Primitive Hour => DateTime.Now.Hour;
    }

    public static class File {
        /// <summary>Copies, overwriting; into a folder that exists under the source's file name.</summary>
        public static Primitive CopyFile(Primitive source, Primitive destination) {
            string from = source.ToString(), to = destination.ToString();
            try {
                if (System.IO.Directory.Exists(to)) to = System.IO.Path.Combine(to, from.Split('\\', '/')[^1]);
                System.IO.File.Copy(from, to, true);
                return "SUCCESS";
            } catch (Exception) {
                return "FAILED";
            }
        }
    }
}

namespace Microsoft.SmallBasic.Library.Internal {
    public static class SmallBasicApplication {
        // A console program needs no set-up or tear-down, so both stay empty.
        public static void BeginProgram() { }
        public static void EndProgram() { }
    }
}
