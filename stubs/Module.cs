// Stand-in for the wireless serial module (a device, not rebuilt): it talks through its standard
// input and output, which socat joins to a pseudo-terminal (stubs/module.sh). A frame is taken as
// whole after 50 ms of silence. Read (01) is answered with the request's first 7 bytes, the 32 stored
// parameter bytes and the sum; a 03 frame's data bytes (as many as its byte 6 counts) are stored and the
// frame comes back as it came, as does reset (08). A command frame with a wrong sum, or a 03 frame whose
// length is not 7 + byte 6 + 1, is ignored; any other bytes come back unchanged.
using System;
using System.IO;
using System.Threading.Tasks;

static class Module
{
    static readonly byte[] Stored = new byte[32];

    static void Main()
    {
        Stream input = Console.OpenStandardInput();
        Stream output = Console.OpenStandardOutput();
        MemoryStream frame = new MemoryStream();
        byte[] chunk = new byte[256];
        Task<int> read = null;
        while (true)
        {
            if (read == null)
            {
                read = input.ReadAsync(chunk, 0, chunk.Length);
            }
            if (read.Wait(frame.Length == 0 ? -1 : 50))
            {
                if (read.Result == 0)
                {
                    return;
                }
                frame.Write(chunk, 0, read.Result);
                read = null;
            }
            else
            {
                byte[] reply = Answer(frame.ToArray());
                output.Write(reply, 0, reply.Length);
                output.Flush();
                frame.SetLength(0);
            }
        }
    }

    static byte Sum(byte[] data, int length)
    {
        int sum = 0;
        for (int i = 0; i < length; i++)
        {
            sum += data[i];
        }
        return (byte)sum;
    }

    static byte[] Answer(byte[] frame)
    {
        if (frame[0] != 1 && frame[0] != 3 && frame[0] != 8)
        {
            return frame;
        }
        if (frame.Length < 6 || frame[frame.Length - 1] != Sum(frame, frame.Length - 1) || (frame[0] == 3 && frame.Length != frame[6] + 8))
        {
            return new byte[0];
        }
        if (frame[0] == 1)
        {
            byte[] reply = new byte[40];
            Array.Copy(frame, reply, Math.Min(frame.Length - 1, 7));
            Array.Copy(Stored, 0, reply, 7, 32);
            reply[39] = Sum(reply, 39);
            return reply;
        }
        if (frame[0] == 3)
        {
            Array.Copy(frame, 7, Stored, 0, Math.Min((int)frame[6], 32));
        }
        return frame;
    }
}
