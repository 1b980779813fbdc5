/*
 * Reads the clock once, derives the New York and London hours by adding fixed offsets to the local
 * hour, and marks each branch open or closed from its hour. The three statuses and the local time
 * are then printed. If London is closed, one file is copied and a message confirms it. All state
 * sits in static Primitive fields set and read within the single _Main pass.
 */
using Microsoft.SmallBasic.Library;
internal sealed class _SmallBasicProgram {
    /// <summary>
    /// Time text captured once at start; the later output prints this snapshot rather than reading
    /// the clock again.
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive local_time;
    private static Microsoft.SmallBasic.Library.Primitive local_hour;
    private static Microsoft.SmallBasic.Library.Primitive new_york_hour;
    private static Microsoft.SmallBasic.Library.Primitive london_hour;
    private static Microsoft.SmallBasic.Library.Primitive local_status;
    private static Microsoft.SmallBasic.Library.Primitive new_york_status;
    private static Microsoft.SmallBasic.Library.Primitive london_status;
    internal static void _Main() {
        Microsoft.SmallBasic.Library.Internal.SmallBasicApplication.BeginProgram();
        Microsoft.SmallBasic.Library.TextWindow.Title = (Microsoft.SmallBasic.Library.Primitive)"Branch Status";
        local_time = Microsoft.SmallBasic.Library.Clock.Time;
        local_hour = Microsoft.SmallBasic.Library.Clock.Hour;
        // Offsets are added without wrapping at 24, so local hour 20 gives New York 23 and London
        // 28; both then fail the under-21 test and show closed.
        new_york_hour = local_hour + (Microsoft.SmallBasic.Library.Primitive)3d;
        london_hour = local_hour + (Microsoft.SmallBasic.Library.Primitive)8d;
        // Every branch starts closed, and only the range checks below can switch it to open.
        local_status = (Microsoft.SmallBasic.Library.Primitive)"closed";
        new_york_status = (Microsoft.SmallBasic.Library.Primitive)"closed";
        london_status = (Microsoft.SmallBasic.Library.Primitive)"closed";
        // Both bounds are strict, so only hours 10 through 20 count as open; an hour of exactly 9
        // or 21 stays closed. Example: local 7 gives New York 10 and London 15, so both are open
        // while local is closed.
        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((local_hour > (Microsoft.SmallBasic.Library.Primitive)9d))) {
            if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((local_hour < (Microsoft.SmallBasic.Library.Primitive)21d))) {
                local_status = (Microsoft.SmallBasic.Library.Primitive)"open";
            }
        }
        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((new_york_hour > (Microsoft.SmallBasic.Library.Primitive)9d))) {
            if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((new_york_hour < (Microsoft.SmallBasic.Library.Primitive)21d))) {
                new_york_status = (Microsoft.SmallBasic.Library.Primitive)"open";
            }
        }
        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((london_hour > (Microsoft.SmallBasic.Library.Primitive)9d))) {
            if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((london_hour < (Microsoft.SmallBasic.Library.Primitive)21d))) {
                london_status = (Microsoft.SmallBasic.Library.Primitive)"open";
            }
        }
        Microsoft.SmallBasic.Library.TextWindow.WriteLine(new_york_status);
        Microsoft.SmallBasic.Library.TextWindow.WriteLine((Microsoft.SmallBasic.Library.Primitive)"The current local time is " + local_time);
        Microsoft.SmallBasic.Library.TextWindow.WriteLine((Microsoft.SmallBasic.Library.Primitive)"The local branch is " + local_status);
        Microsoft.SmallBasic.Library.TextWindow.WriteLine((Microsoft.SmallBasic.Library.Primitive)"The New York branch is " + new_york_status);
        Microsoft.SmallBasic.Library.TextWindow.WriteLine((Microsoft.SmallBasic.Library.Primitive)"The London branch is " + london_status);
        // CopyFile reports success with the text "SUCCESS"; any other result skips the
        // confirmation without printing an error.
        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(london_status == (Microsoft.SmallBasic.Library.Primitive)"closed")) {
            if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.File.CopyFile((Microsoft.SmallBasic.Library.Primitive)"C:\\Users\\Student\\Desktop\\Small Basic Folder 1\\Document.txt", (Microsoft.SmallBasic.Library.Primitive)"C:\\Users\\Student\\Desktop\\Small Basic Folder 2") == (Microsoft.SmallBasic.Library.Primitive)"SUCCESS")) {
                Microsoft.SmallBasic.Library.TextWindow.WriteLine((Microsoft.SmallBasic.Library.Primitive)"");
                Microsoft.SmallBasic.Library.TextWindow.WriteLine((Microsoft.SmallBasic.Library.Primitive)"Your file has been copied. ");
            }
        }
        // Waits for a key press while the text window is showing, then EndProgram closes the
        // session opened by BeginProgram.
        Microsoft.SmallBasic.Library.TextWindow.PauseIfVisible();
        Microsoft.SmallBasic.Library.Internal.SmallBasicApplication.EndProgram();
    }
    public _SmallBasicProgram() {
    }
}
