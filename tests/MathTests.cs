using Xunit;
using static Native;

public unsafe class MathTests
{
    /// <summary>
    /// Compares to 4 decimal places.
    /// </summary>
    static void Near(float expected, float actual) => Assert.Equal(expected, actual, 4);

    static void Near(CGameVec3* v, float x, float y, float z)
    {
        Near(x, F(v)[0]);
        Near(y, F(v)[1]);
        Near(z, F(v)[2]);
    }

    static CGameMatrix* Matrix() => Module.GameMatrixConstruct(New<CGameMatrix>(64));

    static CGameVec3* Transform(CGameMatrix* m, float x, float y, float z)
    {
        var v = Vec(x, y, z);
        // The vector is transformed in place, and the result is returned.
        return Module.GameVec3Multiply(v, v, m);
    }

    [Fact]
    public void VectorArithmetic()
    {
        var a = Vec(3, 4, 0);
        var b = Vec(1, 2, 3);
        // The second argument receives a + b, and a is left unchanged.
        Near(Module.GameVec3Add(a, Vec(0, 0, 0), b), 4, 6, 3);
        Near(Module.GameVec3Subtract(a, Vec(0, 0, 0), b), 2, 2, -3);
        Near(25, Module.GameVec3LengthSquared(a));
        Near(5, Module.GameVec3Length(a));
        Near(11, Module.GameVec3Dot(a, b));
        Near(Module.GameVec3Multiply(b, Vec(0, 0, 0), 2f), 2, 4, 6);
        Module.GameVec3MultiplyComponents(b, Vec(2, 3, 4));
        Near(b, 2, 6, 12);
        Module.GameVec3Divide(b, 2);
        Near(b, 1, 3, 6);
        Module.GameVec3Subtract(b, Vec(1, 1, 1));
        Near(b, 0, 2, 5);
        // (3, 4, 0) x 2 = (6, 8, 0) has length 10, so it normalizes to (0.6, 0.8, 0).
        Module.GameVec3Multiply(a, 2);
        Assert.True(Module.GameVec3Normalize(a));
        Near(a, 0.6f, 0.8f, 0);
        var zero = Vec(0, 0, 0);
        // A zero vector gives false and stays zero.
        Assert.False(Module.GameVec3Normalize(zero));
        Near(zero, 0, 0, 0);
        var v2 = Module.GameVec2Construct(New<CGameVec2>(8), 6, 8);
        Near(100, Module.GameVec2LengthSquared(v2));
        Near(10, Module.GameVec2Length(v2));
        // The 4-vectors add and subtract a 3-vector, keeping w.
        var v4 = Module.GameVec4Construct(New<CGameVec4>(16), 1, 2, 3, 7);
        Module.GameVec4Add(v4, v4, Vec(1, 1, 1));
        Module.GameVec4Subtract(v4, v4, Vec(0, 0, 2));
        // (1, 2, 3) + (1, 1, 1) - (0, 0, 2) = (2, 3, 2), and w stays 7.
        Assert.Equal(new float[] { 2, 3, 2, 7 }, new[] { F(v4)[0], F(v4)[1], F(v4)[2], F(v4)[3] });
    }

    [Fact]
    public void ProductAppliesTheLeftMatrixFirstAndMayOverwriteEither()
    {
        var move = Matrix();
        Module.Translation(move, Vec(1, 2, 3));
        var scale = Matrix();
        Module.GameMatrixScale(scale, 2);
        // Move first, then scale: the origin goes to (1, 2, 3), then (2, 4, 6). The other order
        // leaves (1, 2, 3).
        var product = Module.GameMatrixMultiply(move, Matrix(), scale);
        Near(Transform(product, 0, 0, 0), 2, 4, 6);
        Near(Transform(Module.GameMatrixMultiply(scale, Matrix(), move), 0, 0, 0), 1, 2, 3);

        // The result overwrites the left operand: ((1, 1, 1) + (1, 2, 3)) x 2 = (4, 6, 8).
        Module.GameMatrixMultiplyTo(move, move, scale);
        Near(Transform(move, 1, 1, 1), 4, 6, 8);
        Module.Translation(move, Vec(1, 2, 3));
        // Here the result overwrites the right operand.
        Module.GameMatrixMultiplyTo(move, scale, scale);
        Near(Transform(scale, 0, 0, 0), 2, 4, 6);
    }

    [Fact]
    public void TransformTranslatesAndDividesByW()
    {
        var m = Matrix();
        Module.Translation(m, Vec(5, 0, -1));
        // (1, 2, 3) + (5, 0, -1) = (6, 2, 2).
        Near(Transform(m, 1, 2, 3), 6, 2, 2);
        // Scale replaces the whole matrix, so the earlier translation no longer applies.
        Module.Scale(m, Vec(2, 3, 4));
        Near(Transform(m, 1, 1, 1), 2, 3, 4);
        // Setting w to 2 halves the result: (2, 3, 4) / 2.
        F(m)[15] = 2;
        Near(Transform(m, 1, 1, 1), 1, 1.5f, 2);
    }

    [Fact]
    public void RotationsTurnAQuarter()
    {
        // 90 degrees is pi / 2, about 1.570796.
        float quarter = Module.ConvertToRadian(90);
        Near(1.570796f, quarter);
        var m = Matrix();
        Module.GameMatrixRotateX(m, quarter);
        Near(Transform(m, 0, 1, 0), 0, 0, 1);
        Module.GameMatrixRotateY(m, quarter);
        Near(Transform(m, 1, 0, 0), 0, 0, -1);
        Module.GameMatrixIdentity(m);
        Near(Transform(m, 1, 2, 3), 1, 2, 3);
    }

    [Fact]
    public void OrthoThenViewportMapsTheAreaOntoTheScreen()
    {
        var ortho = Matrix();
        Module.GameMatrixOrtho(ortho, 0, 0, 640, 480, 1, 3);
        // Near 1 and far 3 map z -1 to -1 and z -3 to 1. y flips, so 0 goes to 1 and 480 to -1.
        Near(Transform(ortho, 0, 0, -1), -1, 1, -1);
        Near(Transform(ortho, 640, 480, -3), 1, -1, 1);
        var viewport = Matrix();
        Module.GameMatrixViewport(viewport, 0, 0, 640, 480, 0, 1);
        // The viewport after the ortho projection brings x and y back to pixel coordinates.
        var screen = Module.GameMatrixMultiply(ortho, Matrix(), viewport);
        Near(Transform(screen, 0, 0, -1), 0, 0, -1);
        Near(Transform(screen, 640, 480, -1), 640, 480, -1);
    }

    [Fact]
    public void PerspectiveMapsNearAndFarAndRefusesDegenerateInput()
    {
        var m = Matrix();
        // Element 10 is far / (far - near) = 101 / 100 = 1.01. Depth runs from 0 at z 1 to 1 at z
        // 101.
        Assert.True(Module.GameMatrixPerspective(m, 3.141593f / 2, 1, 1, 101));
        Near(1.01f, F(m)[10]);
        Near(Transform(m, 0, 0, 1), 0, 0, 0);
        Near(Transform(m, 101, 0, 101), 1, 0, 1);
        // Planes 0.005 apart and a zero field of view both return false.
        Assert.False(Module.GameMatrixPerspective(m, 3.141593f / 2, 1, 5, 5.005f));
        Assert.False(Module.GameMatrixPerspective(m, 0, 1, 1, 101));
    }

    [Fact]
    public void BezierRunsFromFirstToLastPoint()
    {
        Near(2, Module.Bezier(0, 2, 5, 7, 9));
        Near(9, Module.Bezier(1, 2, 5, 7, 9));
        // 3 x 0.25 x 0.5 x 1 + 3 x 0.5 x 0.25 x 1 = 0.75.
        Near(0.75f, Module.Bezier(0.5f, 0, 1, 1, 0));
    }
}
