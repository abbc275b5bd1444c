using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace LanreVel.Tests
{
    /// <summary>
    /// The radio stand-in (stubs/FakeRadio, seeded with the program's default image) on a socat pty
    /// pair in a temp dir; the program's COM port setting points at the other end.
    /// </summary>
    public sealed class Radio : IDisposable
    {
        [DllImport("__Internal")]
        private static extern void mono_config_parse_memory(string config);

        /// <summary>
        /// Mono 6.8 cannot open a pty on kernels from 5.13 on (its set_signal fails with ENOTTY):
        /// the dllmap of stubs/radio.sh's MONO_CONFIG (set_signal mapped to abs), added to the
        /// running test host. The whole-library map is parsed after the entry, so it stands before
        /// it in Mono's list and keeps the library's other names.
        /// </summary>
        static Radio()
        {
            mono_config_parse_memory("<configuration>"
                + "<dllmap dll=\"MonoPosixHelper\"><dllentry dll=\"libc.so.6\" name=\"set_signal\" target=\"abs\"/></dllmap>"
                + "<dllmap dll=\"MonoPosixHelper\" target=\"$mono_libdir/libMonoPosixHelper.so\"/></configuration>");
        }

        private readonly string dir = Path.Combine(Path.GetTempPath(), "radio-" + Guid.NewGuid().ToString("N"));
        private readonly Process socat, radio;

        public Radio(params string[] args)
        {
            Directory.CreateDirectory(dir);
            File.WriteAllBytes(Path.Combine(dir, "seed.bin"), GALVORIO48Resources.default_GARNETIA);
            socat = Process.Start("socat", $"pty,raw,echo=0,link={dir}/tty pty,raw,echo=0,link={dir}/tty-radio");
            for (int i = 0; i < 50 && !File.Exists(dir + "/tty-radio"); i++) Thread.Sleep(100);
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FakeRadio.exe");
            radio = Process.Start(new ProcessStartInfo("mono", $"\"{exe}\" --port {dir}/tty-radio --image {dir}/seed.bin"
                + $" --dump {dir}/radio.img --log {dir}/radio.log --model {GALVORIOUtility.ModelNameGARNETIA[0]} " + string.Join(" ", args))
                { UseShellExecute = false });
            for (int i = 0; i < 50 && !File.Exists(dir + "/radio.log"); i++) Thread.Sleep(100);
            GALVORIOUtility.SetRegistoryData(GALVORIOUtility.RegistoryDataType.COMPort, dir + "/tty");
        }

        /// <summary>The stand-in's log, one line per frame ("RX CLRDT F0 62 01 01 54").</summary>
        public string[] Log()
        {
            using (var reader = new StreamReader(new FileStream(dir + "/radio.log", FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                return reader.ReadToEnd().Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
            }
        }

        /// <summary>The frames the stand-in received with this command name, as bytes.</summary>
        public byte[][] Received(string name)
        {
            return Log().Where(l => l.StartsWith("RX " + name + " "))
                .Select(l => l.Split(' ').Skip(2).Select(h => Convert.ToByte(h, 16)).ToArray()).ToArray();
        }

        /// <summary>The stand-in's image as saved at the job's final RESET.</summary>
        public byte[] Image()
        {
            for (int i = 0; i < 100 && !Log().Last().StartsWith("DUMP"); i++) Thread.Sleep(100);
            return File.ReadAllBytes(dir + "/radio.img");
        }

        /// <summary>The stand-in's adjustment items that are not 0, as saved at the final RESET.</summary>
        public Dictionary<int, int> Adjustments()
        {
            Image();
            return File.ReadAllLines(dir + "/radio.img.adj").Select(l => l.Split(' '))
                .ToDictionary(l => Convert.ToInt32(l[0], 16), l => Convert.ToInt32(l[1], 16));
        }

        /// <summary>Stops the stand-in's process, so it answers nothing, or lets it go on.</summary>
        public void Pause(bool paused)
        {
            Process.Start("kill", (paused ? "-STOP " : "-CONT ") + radio.Id).WaitForExit();
        }

        public void Dispose()
        {
            radio.Kill();
            socat.Kill();
            radio.WaitForExit();
            socat.WaitForExit();
            Directory.Delete(dir, true);
        }
    }

    /// <summary>The radio jobs of the Radio menu, run from MainFrame against the stand-in.</summary>
    public class RadioTests
    {
        /// <summary>
        /// Clicks a menu item of MainFrame and answers every message box it brings up with Yes (or
        /// OK); returns their texts. Each step runs on a timer tick until it returns true, then the
        /// next one. An exception thrown in the program's event handlers fails the test (unhandled,
        /// Mono would end the message loop); then, or after two minutes, open dialogs are closed.
        /// </summary>
        internal static List<string> Click(Form main, string item, params Func<bool>[] steps)
        {
            Exception thrown = null;
            ThreadExceptionEventHandler onThrow = (s, e) => thrown = thrown ?? e.Exception;
            var texts = new List<string>();
            var answered = new HashSet<Form>();
            var watch = Stopwatch.StartNew();
            int step = 0;
            using (var timer = new System.Windows.Forms.Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f != main).ToList())
                    {
                        var text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(form);
                        if (text != null && answered.Add(form))
                        {
                            texts.Add((string)text);
                            form.DialogResult = DialogResult.Yes;
                            return;
                        }
                        else if (thrown != null || watch.Elapsed.TotalMinutes > 2)
                        {
                            form.DialogResult = DialogResult.Cancel;
                        }
                    }
                    if (step < steps.Length && steps[step]())
                    {
                        step++;
                    }
                };
                timer.Start();
                Application.ThreadException += onThrow;
                ProgramHost.Field<ToolStripMenuItem>(main, item).PerformClick();
                Application.ThreadException -= onThrow;
            }
            if (thrown != null) throw new Exception("thrown in the program", thrown);
            Assert.Equal(steps.Length, step);
            return texts;
        }

        /// <summary>The blocks of the memory map that hold data.</summary>
        private static IEnumerable<KeyValuePair<MemoryMapTable.MemMapBlockID, MemoryMapBlockTableData>> blocks()
        {
            return MemoryMapTable.MemMapBlockTable.Where(b => b.Value.Size != 0);
        }

        private static byte[] part(byte[] data, int at, int size)
        {
            return data.Skip(at).Take(size).ToArray();
        }

        [Fact]
        public void ReadFromRadioReplacesTheDataAndShowsIt()
        {
            using (var radio = new Radio())
            {
                ProgramHost.Run(main =>
                {
                    Assert.Equal(new[] { GALVORIOResources.Dialog00_01, GALVORIOResources.Dialog00_03 }, Click(main, "toolStripMenuItemReadFromRadio"));
                    byte[] image = radio.Image(), data = DataManagerUtil.GetDataManager().BinaryData;
                    // Stored as read, but for what the program sets afterwards: TOT in the channels
                    // and the converted analog settings.
                    foreach (var block in blocks().Where(b => b.Value.Read && b.Key != MemoryMapTable.MemMapBlockID.CHSet
                        && b.Key != MemoryMapTable.MemMapBlockID.AnalogSet).Select(b => b.Value))
                    {
                        Assert.Equal(part(image, block.BlockPosition, block.Size), part(data, block.BlockPosition, block.Size));
                    }
                    Assert.Equal("0015000001", ProgramHost.Field<Label>(main, "labelSerialNo").Text);
                });
            }
        }

        [Fact]
        public void ReadCancelledWhileBlocksArriveKeepsTheData()
        {
            using (var radio = new Radio())
            {
                ProgramHost.Run(main =>
                {
                    DataManagerUtil.GetDataManager().BinaryData[0x0180] ^= 0xFF;
                    byte[] before = (byte[])DataManagerUtil.GetDataManager().BinaryData.Clone();
                    Assert.Equal(new[] { GALVORIOResources.Dialog00_01 }, Click(main, "toolStripMenuItemReadFromRadio", () =>
                    {
                        var read = Application.OpenForms.OfType<FormReadFromRadio>().FirstOrDefault();
                        if (read == null || radio.Received("RE2P").Length < 2) return false;
                        ProgramHost.Field<Button>(read, "buttonReadFromRadioCancel").PerformClick();
                        return true;
                    }));
                    Assert.Equal(before, DataManagerUtil.GetDataManager().BinaryData);
                });
            }
        }

        [Fact]
        public void ReadFromAnotherModelEndsWithItsMessage()
        {
            using (var radio = new Radio("--model", "XX"))
            {
                ProgramHost.Run(main =>
                {
                    Assert.Equal(new[] { GALVORIOResources.Dialog00_01, GALVORIOResources.Dialog00_08 }, Click(main, "toolStripMenuItemReadFromRadio"));
                    Assert.Equal("", ProgramHost.Field<Label>(main, "labelSerialNo").Text);
                });
                Assert.Empty(radio.Received("RE2P"));
                Assert.Single(radio.Received("RESET"));
            }
        }

        [Fact]
        public void WriteToRadioLeavesTheProgramsDataInTheRadio()
        {
            using (var radio = new Radio())
            {
                ProgramHost.Run(main =>
                {
                    // A setting and a short message that the radio does not hold yet.
                    byte[] data = DataManagerUtil.GetDataManager().BinaryData;
                    data[0x0180] ^= 0xFF;
                    data[0xF830] ^= 0xFF;
                    Assert.Equal(new[] { GALVORIOResources.Dialog00_04, GALVORIOResources.Dialog00_06 }, Click(main, "toolStripMenuItemProgramToRadio"));

                    // The marker word ends as 5A A5; apart from it, each block and its backup hold the data.
                    byte[] image = radio.Image();
                    Assert.Equal(new byte[] { 0x5A, 0xA5 }, part(image, 0x07CE, 2));
                    Array.Copy(data, 0x07CE, image, 0x07CE, 2);
                    foreach (var block in blocks().Where(b => b.Value.Write).Select(b => b.Value))
                    {
                        Assert.Equal(part(data, block.BlockPosition, block.Size), part(image, block.BlockPosition, block.Size));
                        if (block.BlockPosition < 0x8000 && block.BakBlockPosition != 0xFFFF)
                        {
                            Assert.Equal(part(data, block.BlockPosition, block.Size), part(image, block.BakBlockPosition, block.Size));
                        }
                    }
                });
            }
        }

        [Fact]
        public void InitializeRadioCopiesTheBackupsOverTheSettings()
        {
            using (var radio = new Radio())
            {
                ProgramHost.Run(main => Assert.Equal(new[] { GALVORIOResources.Dialog00_16, GALVORIOResources.Dialog00_17 }, Click(main, "toolStripMenuItemInit")));

                // The marker word (in UserBack) ends as 5A A5; apart from it, each block equals its backup.
                byte[] image = radio.Image();
                var userBack = MemoryMapTable.MemMapBlockTable[MemoryMapTable.MemMapBlockID.UserBack];
                Assert.Equal(new byte[] { 0x5A, 0xA5 }, part(image, 0x07CE, 2));
                Array.Copy(image, userBack.BakBlockPosition + 0x07CE - userBack.BlockPosition, image, 0x07CE, 2);
                foreach (var block in blocks().Where(b => b.Value.Write && b.Value.BakBlockPosition != 0xFFFF).Select(b => b.Value))
                {
                    Assert.Equal(part(image, block.BakBlockPosition, block.Size), part(image, block.BlockPosition, block.Size));
                }
            }
        }

        [Theory]
        [InlineData("toolStripMenuItemDelMem", "Dialog00_13", new byte[] { 1 })]
        [InlineData("toolStripMenuItemDelHistory", "Dialog00_14", new byte[] { 2, 3, 4 })]
        public void DeleteClearsItsDataTypes(string item, string done, byte[] types)
        {
            using (var radio = new Radio())
            {
                ProgramHost.Run(main => Assert.Equal(GALVORIOResources.ResourceManager.GetString(done), Click(main, item).Last()));
                Assert.Equal(types, radio.Received("CLRDT").Select(frame => frame[3]));
            }
        }
    }
}
