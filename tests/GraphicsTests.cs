/*
 * Tests DIB loading and icons, the OpenGL picking colour counter, edge detection and pixel reads.
 * Each test builds 2 x 2 bitmap files in the temp folder, or small pixel buffers in native memory,
 * and sets the width, height and row pointer of a graphics object by offset. It then checks the
 * result of each call against values worked out from those bytes. The icon tests read the icon's
 * two DIBs in place, the off image at +0x1C and the on image at +0x54.
 */
using System;
using System.IO;
using Xunit;
using static Native;

public unsafe class GraphicsTests
{
    // A 2 x 2, 24-bit bitmap whose pixel bytes count up from `first`, rows padded to 8 bytes.
    static string Bitmap(string name, byte first)
    {
        // The 70 bytes are the 14-byte file header, the 40-byte info header, and 16 bytes of
        // pixels.
        var file = new byte[70];
        file[0] = (byte)'B';
        file[1] = (byte)'M';
        BitConverter.GetBytes(70).CopyTo(file, 2);
        // The bits start at offset 54, straight after both headers, which is the smallest offset
        // DibLoad accepts.
        BitConverter.GetBytes(54).CopyTo(file, 10);
        BitConverter.GetBytes(40).CopyTo(file, 14);
        BitConverter.GetBytes(2).CopyTo(file, 18);
        BitConverter.GetBytes(2).CopyTo(file, 22);
        BitConverter.GetBytes((short)1).CopyTo(file, 26);
        BitConverter.GetBytes((short)24).CopyTo(file, 28);
        // Each row of two pixels takes 6 bytes and is padded to 8, giving 16 bytes for the two
        // rows.
        for (int i = 0; i < 16; i++) file[54 + i] = (byte)(first + i);
        // The process ID in the name keeps parallel test runs from sharing a file.
        string path = Path.Combine(Path.GetTempPath(), $"{Environment.ProcessId}-{name}.bmp");
        File.WriteAllBytes(path, file);
        return path;
    }

    [Fact]
    public void IconLoadsBothImagesAndHitsInsideItsInclusiveEdges()
    {
        var icon = New<CIcon>(140);
        var rm = New<CResourceManager>(116);
        Assert.True(Module.IconCreate(icon, rm, 7, Text(Bitmap("off", 10)), Text(Bitmap("on", 100)), 10, 20, 30, 40));
        Assert.Equal(7, Module.IconGetEventID(icon));
        var off = (CDIB*)((byte*)icon + 0x1C);
        // 0x54 - 0x1C is 56 bytes, one CDIB, so the on image follows the off image directly.
        var on = (CDIB*)((byte*)icon + 0x54);
        Assert.Equal(2, *(int*)((byte*)off + 0x24));
        Assert.Equal(2, *(int*)((byte*)on + 0x28));
        Assert.Equal(10, Module.DibGetBits(off)[0]);
        // The on image's bytes start at 100, so its last byte, at index 15, is 115.
        Assert.Equal(115, Module.DibGetBits(on)[15]);
        Assert.NotEqual(0, *(int*)Module.DibGetDCPointer(on));

        Assert.True(Module.IconHitTest(icon, 10, 20));
        // The rectangle 10, 20, 30, 40 includes its far edges, 10 + 30 = 40 and 20 + 40 = 60, so
        // (40, 60) hits and the point one past either edge misses.
        Assert.True(Module.IconHitTest(icon, 40, 60));
        Assert.False(Module.IconHitTest(icon, 41, 60));
        Assert.False(Module.IconHitTest(icon, 40, 61));
        Assert.False(Module.IconHitTest(icon, 9, 20));
        Assert.False(Module.IconHitTest(icon, 10, 19));

        Module.IconDrawOn(icon, null, 1, 1, false);
        Module.IconDrawFrame(icon, null);
        Module.IconRelease(icon);
        Module.DibRelease(off);
        Module.DibRelease(on);
    }

    [Fact]
    public void ImagesThatCannotBeLoaded()
    {
        var icon = New<CIcon>(140);
        // The off image is missing, so creation fails.
        Assert.False(Module.IconCreate(icon, null, 1, Text("/nonexistent/off.bmp"), Text(Bitmap("on2", 0)), 0, 0, 8, 8));
        // The on image is never loaded, and both DIBs stay safe to release.
        Assert.Equal(0, *(int*)((byte*)icon + 0x54 + 0x2C));
        Module.DibRelease((CDIB*)((byte*)icon + 0x1C));

        string text = Path.Combine(Path.GetTempPath(), $"{Environment.ProcessId}-text.bmp");
        // The 80 bytes are long enough for the headers but do not start with "BM", so DibLoad
        // rejects them.
        File.WriteAllText(text, new string('x', 80));
        Assert.False(Module.DibLoad(New<CDIB>(56), Text(text)));
    }

    [Fact]
    public void PickingColoursCountAndRestartEachFrame()
    {
        var render = New<CGraphicsOpenGLRender>(464);
        Module.OpenGLRenderSetColor(render, 0, 0, 0);
        Module.OpenGLRenderSetColor(render, 3, (ushort)0x0102);
        // The counter at 0x1CC is a ushort and goes up by one for each colour set.
        Assert.Equal(2, *(ushort*)((byte*)render + 0x1CC));
        *(ushort*)((byte*)render + 0x1CC) = 0xFFFF;
        // From 0xFFFF the next call wraps the counter round to 0.
        Module.OpenGLRenderSetColor(render, 0, 0, 0);
        Assert.Equal(0, *(ushort*)((byte*)render + 0x1CC));
        Module.OpenGLRenderSetColor(render, 0, 0, 0);
        // The counter is 1 here, and Clear sets it back to 0 for the new frame.
        Module.OpenGLRenderClear(render);
        Assert.Equal(0, *(ushort*)((byte*)render + 0x1CC));
        Module.OpenGLEndScene((CGraphicsOpenGL*)render);
    }

    [Fact]
    public void EdgesDifferFromANeighbourInsideTheFrame()
    {
        // The width is at +4 and the height at +8.
        var gl = New<CGraphicsOpenGL>(464);
        *(int*)((byte*)gl + 4) = 3;
        *(int*)((byte*)gl + 8) = 3;
        // The 27 bytes hold 3 x 3 RGB pixels.
        var pixels = New(27);
        Assert.False(Module.OpenGLIsEdge(gl, pixels, 1, 1));
        Assert.False(Module.OpenGLIsEdge(gl, pixels, 0, 0));
        // (2 * 3 + 2) * 3 + 1 = 25 is the green byte of pixel (2, 2).
        pixels[(2 * 3 + 2) * 3 + 1] = 5;
        // (1, 1) has (2, 2) as a neighbour, so it now counts as an edge.
        Assert.True(Module.OpenGLIsEdge(gl, pixels, 1, 1));
        // (0, 0) is not next to (2, 2), so it is still not an edge.
        Assert.False(Module.OpenGLIsEdge(gl, pixels, 0, 0));
        Assert.True(Module.OpenGLIsEdge(gl, pixels, 2, 2));
    }

    [Fact]
    public void GetPixelReadsRowsBottomUp()
    {
        var gl = New<CGraphicsOpenGL>(464);
        *(int*)((byte*)gl + 4) = 2;
        *(int*)((byte*)gl + 8) = 2;
        var rows = New(12);
        for (int i = 0; i < 12; i++) rows[i] = (byte)i;
        *(int*)((byte*)gl + 356) = (int)rows;
        byte r = 0, g = 0, b = 0;
        Assert.True(Module.GetPixel(gl, 1, 0, &r, &g, &b));
        // Row y = 0 is stored last: offset 6 + 1 * 3 = 9 gives the bytes 9, 10, 11.
        Assert.Equal(new byte[] { 9, 10, 11 }, new[] { r, g, b });
        Assert.True(Module.GetPixel(gl, 0, 1, &r, &g, &b));
        Assert.Equal(new byte[] { 0, 1, 2 }, new[] { r, g, b });
        // Coordinates outside 0 to width - 1 or 0 to height - 1 return false.
        Assert.False(Module.GetPixel(gl, 2, 0, &r, &g, &b));
        Assert.False(Module.GetPixel(gl, 0, 2, &r, &g, &b));
        Assert.False(Module.GetPixel(gl, -1, 0, &r, &g, &b));
        // r still holds the 0 from the read of (0, 1).
        Assert.Equal(0, r);
    }
}
