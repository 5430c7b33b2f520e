namespace lanravan {
  /// <summary>Converts between System.DateTime and its message form, which carries the ticks.</summary>
  public sealed partial class DateTime {
    public static DateTime Convert(global::System.DateTime dateTime) {
      return CreateBuilder().SetTicks(dateTime.Ticks).Build();
    }

    public static global::System.DateTime Convert(DateTime dateTime) {
      return new global::System.DateTime(dateTime.Ticks);
    }
  }
}
