using System.IO;
using System.Linq;
using Xunit;
using static Native;

public unsafe class ObjectTests
{
    [Fact]
    public void FramesStepAtHalfRateWrapHoldAndRestartOnANewState()
    {
        var cast = New<CObjectCast>(196);
        int Frame() => *(int*)((byte*)cast + 56);
        Module.ObjectCastAdvanceFrame(cast, 2, true);
        Assert.Equal(0, Frame());
        Module.ObjectCastAdvanceFrame(cast, 2, true);
        Assert.Equal(1, Frame());
        Module.ObjectCastAdvanceFrame(cast, 2, true);
        Module.ObjectCastAdvanceFrame(cast, 2, true);
        Assert.Equal(0, Frame());
        Module.ObjectCastAdvanceFrame(cast, 2, false);
        Module.ObjectCastAdvanceFrame(cast, 2, false);
        Module.ObjectCastAdvanceFrame(cast, 2, false);
        Module.ObjectCastAdvanceFrame(cast, 2, false);
        Assert.Equal(2, Frame());
        *(int*)((byte*)cast + 48) = 3;
        Module.ObjectCastAdvanceFrame(cast, 2, true);
        Assert.Equal(0, Frame());
    }

    [Fact]
    public void DrawByKindProjectsThePositionExceptForKindFourAndUnknownKinds()
    {
        var cast = New<CObjectCast>(196);
        Module.SetPosition(cast, 1, 2, 3);
        var total = Module.GameMatrixConstruct(New<CGameMatrix>(64));
        Module.GameMatrixScale(total, 10);
        foreach (int kind in new[] { 0, 2, 3, 7, 4, 11 })
        {
            Module.GameVec3Construct(Module.ObjectCastGetProjectedPosition(cast), 0, 0, 0);
            *(int*)((byte*)cast + 64) = kind;
            Module.ObjectCastDraw(cast, null, null, total);
            Assert.Equal(kind, *(int*)((byte*)cast + 68));
            Assert.Equal(kind == 4 || kind == 11 ? 0f : 20f, F(Module.ObjectCastGetProjectedPosition(cast))[1]);
        }
        Module.SetPosition(cast, 5);
        Assert.Equal(new float[] { 0, 0, 5 }, new[] { F(Module.GetPosition((CObjectBase*)cast))[0], F((byte*)cast + 16)[0], F((byte*)cast + 20)[0] });
        Module.ObjectCastDrawGDI(cast, null, null, total, 0);
    }

    [Fact]
    public void DirectionsOfAnglesAtTheirBounds()
    {
        float[] angles = { 45, 45.5f, 135, 135.5f, 225, 225.5f, 315, 315.5f, -10, 360 };
        int[] directions = { 3, 0, 0, 1, 1, 2, 2, 3, 3, 3 };
        for (int i = 0; i < angles.Length; i++) Assert.Equal(directions[i], Module.GetDirection(null, angles[i]));
        Assert.Equal(new float[] { 90, 180, 270, 0, 0 }, new[] { 0, 1, 2, 3, 9 }.Select(d => Module.GetAngleOfDirection(null, d)));
    }

    [Fact]
    public void ToolboxAndViewAreCreatedOnTheirBars()
    {
        var rm = New<CResourceManager>(116);
        var toolbox = New<CObjectToolbox>(112);
        Assert.True(Module.ObjectToolboxCreate(toolbox, rm));
        Assert.Equal((int)rm, *(int*)((byte*)toolbox + 64));
        Assert.Equal((int)toolbox, *(int*)((byte*)toolbox + 68));
        Assert.Equal(new byte[] { 0, 1 }, new[] { *((byte*)toolbox + 84), *((byte*)toolbox + 85) });
        Assert.Equal((int)rm, *(int*)((byte*)toolbox + 4));
        Assert.True(Module.ObjectToolboxEditRender((CObjectToolboxEdit*)toolbox, null, null, null, 0));
        Module.ObjectToolboxSetPosition(toolbox, 5, 6);
        int x, y, width, height;
        Module.ObjectToolboxGetRect(toolbox, &x, &y, &width, &height);
        Assert.Equal(new[] { 5, 6 }, new[] { x, y });

        var view = New<CObjectView>(84);
        var cast = New<CObjectCast>(196);
        *(int*)((byte*)view + 76) = 30;
        *(int*)((byte*)view + 80) = 40;
        Assert.True(Module.ObjectViewCreate(view, rm, cast, 10, 20));
        Assert.Equal((int)cast, *(int*)((byte*)view + 64));
        // The cast's view link holds once the cast has a state.
        *(int*)((byte*)cast + 48) = 2;
        Assert.True(Module.ObjectCastGetView(cast) == view);
        Module.ObjectViewGetRect(view, &x, &y, &width, &height);
        Assert.Equal(new[] { 10, 20, 31, 40 }, new[] { x, y, width, height });

        var task = New<CObjectTask>(192);
        Module.ObjectTaskSetPosition(task, 7, 8);
        *(int*)((byte*)task + 184) = 9;
        Module.ObjectTaskGetRect(task, &x, &y, &width, &height);
        Assert.Equal(new[] { 7, 8, 9, 0 }, new[] { x, y, width, height });

        var rect = Module.ConstructGameRect(New<CGameRect>(16), 0, 0, 10, 10);
        Assert.True(Module.GameRectContains(rect, 10, 10));
        Assert.False(Module.GameRectContains(rect, 11, 0));
        Assert.False(Module.GameRectContains(rect, 0, -1));
    }

    [Fact]
    public void ShapeReleasesItsHandlesOnce()
    {
        var shape = New<CObjectShape>(64);
        *(int*)((byte*)shape + 40) = Module.@new(8);
        *(int*)((byte*)shape + 48) = Module.@new(8);
        Module.ObjectShapeRelease(shape);
        Assert.Equal(0, *(int*)((byte*)shape + 40));
        Assert.Equal(0, *(int*)((byte*)shape + 48));
        Module.ObjectShapeRelease(shape);
    }

    [Fact]
    public void TextFileIsWrittenThenReadLineByLine()
    {
        string path = Path.Combine(Path.GetTempPath(), $"{System.Environment.ProcessId}-lines.txt");
        var file = Module.FileConstruct(New<CFile>(4));
        Assert.True(Module.FileOpen(file, Text(path), Text("w")));
        Assert.Equal(1, Module.FileWrite(file, Text("first\n")));
        Assert.Equal(1, Module.FileWrite(file, Text(new string('x', 1500) + "\n")));
        Module.FileClose(file);

        Assert.True(Module.FileOpen(file, Text(path), Text("r")));
        var line = New<sbyte>(1024);
        Assert.Equal("first\n", Read(Module.FileReadLine(file, line)));
        Assert.Equal(1023, Read(Module.FileReadLine(file, line)).Length);
        Assert.Equal(478, Read(Module.FileReadLine(file, line)).Length);
        Assert.Null(Read(Module.FileReadLine(file, line)));
        Module.FileClose(file);
    }

    [Fact]
    public void MissingFileDoesNotOpen()
    {
        var file = Module.FileConstruct(New<CFile>(4));
        Assert.False(Module.FileOpen(file, Text("/nonexistent/file.txt"), Text("r")));
        Assert.Equal(0, *(int*)file);
        Module.FileClose(file);
    }
}
