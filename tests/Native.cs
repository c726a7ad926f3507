using System.Text;

// Native objects for the tests: zeroed memory below 2 GiB from Module.@new, as the program makes them.
internal static unsafe class Native
{
    public static byte* New(uint size) => (byte*)Module.@new(size);

    public static T* New<T>(uint size) where T : unmanaged => (T*)Module.@new(size);

    public static CGameVec3* Vec(float x, float y, float z) => Module.GameVec3Construct(New<CGameVec3>(12), x, y, z);

    public static float* F(void* p) => (float*)p;

    public static sbyte* Text(string s)
    {
        byte[] bytes = Encoding.ASCII.GetBytes(s);
        sbyte* text = New<sbyte>((uint)bytes.Length + 1);
        for (int i = 0; i < bytes.Length; i++) text[i] = (sbyte)bytes[i];
        return text;
    }

    public static string Read(sbyte* text) => text == null ? null : new string(text);
}
