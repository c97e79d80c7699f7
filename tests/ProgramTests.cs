using System;
using System.IO;
using System.Reflection;
using Xunit;

namespace FontBake.Tests
{
    public class ProgramTests
    {
        // Runs the program's entry point with the given arguments in a fresh folder, which it returns.
        static String Run(params String[] args)
        {
            String Dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(Dir);
            String Old = Directory.GetCurrentDirectory();
            Directory.SetCurrentDirectory(Dir);
            try { Assembly.Load("Program").EntryPoint.Invoke(null, new object[] { args }); }
            finally { Directory.SetCurrentDirectory(Old); }
            return Dir;
        }

        [Fact]
        public void BakesTheNamedFont()
        {
            Byte[] Data = File.ReadAllBytes(Path.Combine(Run("DejaVu Sans"), "DejaVu Sans"));
            Assert.Equal(4 + 255 * 1024, Data.Length);
            Assert.Equal(16, BitConverter.ToInt32(Data, 0));
            Byte[] A = new Byte[1024], Space = new Byte[1024];
            Array.Copy(Data, 4 + 'A' * 1024, A, 0, 1024);
            Array.Copy(Data, 4 + ' ' * 1024, Space, 0, 1024);
            bool White = false;
            for (int p = 0; p < 1024; p += 4)
                White |= A[p] == 255 && A[p + 1] == 255 && A[p + 2] == 255 && A[p + 3] == 255;
            Assert.True(White);
            // Character 31 draws a box, so the space after it is empty only when each glyph starts clear.
            Assert.All(Space, b => Assert.Equal(0, b));
        }

        [Fact]
        public void WritesNothingWithoutAnArgument()
        {
            Assert.Empty(Directory.GetFileSystemEntries(Run()));
        }
    }
}
