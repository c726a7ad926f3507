using Xunit;
using static Native;
using CMatrix = C3DObjectOpenGL.CMatrix;
using CVector = C3DObjectOpenGL.CVector;
using CVector4 = C3DObjectOpenGL.CVector4;
using CVertex = C3DObjectOpenGL.CVertex;

public unsafe class ObjectMathTests
{
    static CVector* Vector(float x, float y, float z) => Module.ConstructVector(New<CVector>(12), x, y, z);

    [Fact]
    public void VerticesVectorsAndMatrices()
    {
        // A vertex takes 40 bytes and owns the pointer at byte 36.
        var vertex = Module.ConstructVertex(New<CVertex>(40));
        F(vertex)[0] = 1;
        F(vertex)[1] = 2;
        F(vertex)[2] = 3;
        // Built from a vertex, the point gets w = 1.
        var point = Module.ConstructVector4(New<CVector4>(16), vertex);
        Assert.Equal(new float[] { 1, 2, 3, 1 }, new[] { F(point)[0], F(point)[1], F(point)[2], F(point)[3] });
        // The vertex owns the link at byte 36: destroying frees it once.
        *(int*)((byte*)vertex + 36) = Module.@new(8);
        Module.DestroyVertex(vertex);
        Assert.Equal(0, *(int*)((byte*)vertex + 36));
        // Byte 36 was cleared, so destroying again frees nothing.
        Module.DestroyVertex(vertex);

        // 4 + 10 + 18 = 32.
        Assert.Equal(32f, Module.DotProduct(Vector(1, 2, 3), Vector(4, 5, 6)));

        var m = Module.ConstructMatrix(New<CMatrix>(64));
        Module.SetMatrixFromVectors(m, Vector(1, 2, 3), Vector(4, 5, 6), Vector(7, 8, 9), Vector(10, 11, 12));
        // The four vectors fill rows in turn, with the last column 0, 0, 0, 1.
        Assert.Equal(new float[] { 1, 2, 3, 0, 4, 5, 6, 0, 7, 8, 9, 0, 10, 11, 12, 1 }, new System.Span<float>(m, 16).ToArray());
        var copy = Module.ConstructMatrix(New<CMatrix>(64), m);
        Assert.Equal(12f, F(copy)[14]);
    }

    [Fact]
    public void RotationRoundTripsThroughAxisAngle()
    {
        var rotation = Module.ConstructVector4(New<CVector4>(16));
        Module.SetAxisAngle(rotation, Vector(0, 0, 1), 3.141593f / 2);
        var axis = Vector(9, 9, 9);
        float theta;
        Module.GetAxisAngle(rotation, axis, &theta);
        Assert.Equal(1.570796f, theta, 4);
        Assert.Equal(new float[] { 0, 0, 1 }, new[] { F(axis)[0], F(axis)[1], (float)System.Math.Round(F(axis)[2], 4) });

        // The identity rotation has no axis: zero, not a division by zero.
        Module.GetAxisAngle(Module.ConstructVector4(New<CVector4>(16)), axis, &theta);
        Assert.Equal(0f, theta);
        Assert.Equal(new float[] { 0, 0, 0 }, new[] { F(axis)[0], F(axis)[1], F(axis)[2] });
    }

    [Fact]
    public void Vector4NormalizeAndScale()
    {
        var v = Module.ConstructVector4(New<CVector4>(16), 1, 1, 1, 1);
        // The length of (1, 1, 1, 1) is 2, so each component becomes 0.5. The source and the
        // target may be the same vector.
        Module.NormalizeVector4(v, v);
        Assert.Equal(new float[] { 0.5f, 0.5f, 0.5f, 0.5f }, new System.Span<float>(v, 4).ToArray());
        // The scaled copy goes to the second argument, which is returned, and v keeps its values.
        var scaled = Module.ScaleVector4(v, New<CVector4>(16), 4);
        Assert.Equal(new float[] { 2, 2, 2, 2 }, new System.Span<float>(scaled, 4).ToArray());
    }
}
