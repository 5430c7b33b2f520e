namespace lanravan {
  public sealed partial class RGBA_uint8 {
    /// <summary>An opaque colour from its red, green and blue bytes.</summary>
    public static RGBA_uint8 BuildColor(uint r, uint g, uint b) {
      return CreateBuilder().SetR(r).SetG(g).SetB(b).Build();
    }
  }
}
