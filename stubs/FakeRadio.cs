// FakeRadio: the stand-in for the radio (there is no radio here) that the program reads, writes,
// clears and adjusts over its serial port. It sits on one end of a socat pty pair, holds the
// radio's 64 KiB memory image (EEPROM at 0x0000-0x7FFF, flash at 0x8000-0xFFFF) and answers the
// program's frames "F0 cmd len payload sum" as the program's SerialManager expects them: one reply
// per request and none for RESET. Writes go into the image verbatim and reads are served from it;
// the adjustment commands read and write its table of adjustment items (RADJ/WADJ) and of AD
// channels (RAD). It answers and does not judge. Every frame is logged; RESET and SAVEADJ save the
// image to --dump and the adjustment items that are not 0 to --dump.adj ("9A 0080" a line).
//   mono FakeRadio.exe --port PTY [--image FILE] [--model NAME] [--serial TEXT] [--akbk 0|1]
//                      [--dump FILE] [--log FILE]
// --image seeds the image (the program's default image); the model-info block at flash 0 then
// gets --model (else the image's name), --serial (default 0015000001: lot "15", its 3rd and 4th
// characters, a lot of the RSSI table), --akbk (1 = AK) and a fresh checksum, and is copied to
// EEPROM 0 as its backup.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

static class FakeRadio
{
    static readonly byte[] img = new byte[0x10000];
    // Adjustment items as the radio's own: transmit power high/mid/low, RSSI thresholds ANT4-2,
    // NSQ on/off, frequency offsets (AK EE/EF, BK 94/95), RSSI (AK 83), bit error rate; AD
    // channels 1 (noise, NSQ) and 3 (RSSI, BK).
    static readonly ushort[] adj = new ushort[256], ad = new ushort[256];
    static readonly Dictionary<int, string> names = new Dictionary<int, string> {
        {0x32, "PTT"}, {0x37, "RADJ"}, {0x38, "WADJ"}, {0x39, "RAD"}, {0x3A, "CHCHG"}, {0x3E, "RESET"},
        {0x54, "SAVEADJ"}, {0x58, "RE2P"}, {0x59, "WE2P"}, {0x5A, "RDF"}, {0x5B, "WDF"}, {0x5D, "WE2P1"},
        {0x62, "CLRDT"}, {0x64, "WE2PA"}, {0x65, "RDFA"}, {0x66, "WDFA"} };
    static Stream input, output;
    static TextWriter log = TextWriter.Null;
    static string dump;

    static void Main(string[] args)
    {
        var opt = new Dictionary<string, string>();
        for (int i = 0; i + 1 < args.Length; i += 2) opt[args[i]] = args[i + 1];
        if (opt.ContainsKey("--image")) File.ReadAllBytes(opt["--image"]).CopyTo(img, 0);
        if (opt.ContainsKey("--log")) log = new StreamWriter(opt["--log"]) { AutoFlush = true };
        opt.TryGetValue("--dump", out dump);
        foreach (var item in new[] { 0x9A0080, 0x990060, 0x980040, 0xE301C2, 0xE20180, 0xE10140, 0xE40243,
            0xE501F4, 0xEF0005, 0x940005, 0x950003, 0x8301C2, 0xD20123 }) adj[item >> 16] = (ushort)item;
        ad[1] = 0x0100;
        ad[3] = 0x01C2;

        // Model-info block: name (10 bytes), serial at 0x16 (12 bytes), AK/BK bit 2 of 0x3F,
        // checksum = 16-bit sum of 0x00-0x7D, little-endian at 0x7E.
        var info = new byte[0x80];
        Array.Copy(img, 0x8000, info, 0, 0x80);
        if (opt.ContainsKey("--model")) Put(info, 0x00, 10, opt["--model"]);
        Put(info, 0x16, 12, opt.ContainsKey("--serial") ? opt["--serial"] : "0015000001");
        if (opt.ContainsKey("--akbk")) info[0x3F] = (byte)(info[0x3F] & ~4 | (opt["--akbk"] == "1" ? 4 : 0));
        ushort sum = 0;
        for (int i = 0; i < 0x7E; i++) sum += info[i];
        info[0x7E] = (byte)sum;
        info[0x7F] = (byte)(sum >> 8);
        info.CopyTo(img, 0x8000);
        info.CopyTo(img, 0x0000);

        // One stream each way: a shared FileStream would send the tail of its read buffer again.
        input = new FileStream(opt["--port"], FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
        output = new FileStream(opt["--port"], FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1);
        var text = new StringBuilder();
        for (int b; (b = input.ReadByte()) >= 0;)
        {
            if (b == 0xF0)
            {
                int cmd = Next(), len = Next();
                var frame = new byte[len + 4];
                frame[0] = 0xF0; frame[1] = (byte)cmd; frame[2] = (byte)len;
                for (int i = 3; i < frame.Length; i++) frame[i] = (byte)Next();
                Answer(frame);
            }
            else if (b != '\n') text.Append((char)b);
            else
            {
                // Mode entry: "bincln" / "binadj" in plain text, answered with the banner and CR LF.
                string line = text.ToString().Trim();
                text.Clear();
                log.WriteLine("RX " + line);
                if (line == "bincln") Send(Encoding.ASCII.GetBytes("Change Clone Mode\r\n"));
                if (line == "binadj") Send(Encoding.ASCII.GetBytes("Change Adjust Mode\r\n"));
            }
        }
    }

    static int Next()
    {
        int b = input.ReadByte();
        if (b < 0) throw new EndOfStreamException();
        return b;
    }

    static void Put(byte[] to, int at, int size, string text)
    {
        for (int i = 0; i < size; i++) to[at + i] = 0xFF;
        Encoding.ASCII.GetBytes(text).CopyTo(to, at);
    }

    static void Answer(byte[] f)
    {
        byte sum = 0;
        for (int i = 0; i < f.Length - 1; i++) sum += f[i];
        string name;
        names.TryGetValue(f[1], out name);
        log.WriteLine("RX {0} {1}{2}", name ?? "?", Hex(f), sum == f[f.Length - 1] ? "" : " (bad sum)");

        var p = f.Skip(3).Take(f[2]).ToArray();
        int a = p.Length >= 2 ? p[0] << 8 | p[1] : 0;
        switch (f[1])
        {
            case 0x58: Reply(0xD8, p.Take(2).Concat(img.Skip(a).Take(16))); break;               // RE2P
            case 0x5A: Reply(0xDA, p.Take(2).Concat(img.Skip(0x8000 + a).Take(16))); break;      // RDF
            case 0x65: Reply(0xE5, p.Take(3).Concat(img.Skip(0x8000 + a).Take(p[2]))); break;    // RDFA
            case 0x59: Array.Copy(p, 2, img, a, 16); Ack(f[1]); break;                          // WE2P
            case 0x5B: Array.Copy(p, 2, img, 0x8000 + a, 16); Ack(f[1]); break;                 // WDF
            case 0x5D: img[a] = p[2]; Ack(f[1]); break;                                         // WE2P1
            case 0x64: Array.Copy(p, 3, img, a, p[2]); Ack(f[1]); break;                        // WE2PA
            case 0x66: Array.Copy(p, 3, img, 0x8000 + a, p[2]); Ack(f[1]); break;               // WDFA
            case 0x37: Reply(0xB7, new[] { p[0], (byte)(adj[p[0]] >> 8), (byte)adj[p[0]] }); break;  // RADJ
            case 0x39: Reply(0xB9, new[] { p[0], (byte)(ad[p[0]] >> 8), (byte)ad[p[0]] }); break;    // RAD
            case 0x38: adj[p[0]] = (ushort)(p[1] << 8 | p[2]); Ack(f[1]); break;                     // WADJ
            case 0x54: Save(); Ack(f[1]); break;                                                // SAVEADJ
            case 0x3E: Save(); break;                                                           // RESET: no reply
            default: Ack(f[1]); break;                                                          // CLRDT, CHCHG, PTT, ...
        }
    }

    static void Ack(byte cmd) => Reply(0xD7, new byte[] { cmd, 1 });

    static void Reply(byte code, IEnumerable<byte> data)
    {
        var d = data.ToArray();
        var f = new byte[d.Length + 4];
        f[0] = 0xF0; f[1] = code; f[2] = (byte)d.Length;
        d.CopyTo(f, 3);
        for (int i = 0; i < f.Length - 1; i++) f[f.Length - 1] += f[i];
        Send(f);
        log.WriteLine("TX " + Hex(f));
    }

    static void Send(byte[] bytes)
    {
        output.Write(bytes, 0, bytes.Length);
        output.Flush();
    }

    static void Save()
    {
        if (dump == null) return;
        File.WriteAllBytes(dump, img);
        File.WriteAllLines(dump + ".adj", Enumerable.Range(0, 256).Where(i => adj[i] != 0).Select(i => $"{i:X2} {adj[i]:X4}"));
        log.WriteLine("DUMP " + dump);
    }

    static string Hex(byte[] f) => string.Join(" ", f.Select(b => b.ToString("X2")));
}
