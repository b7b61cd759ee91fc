/*
 * Gives runtime errors a common printable form. Each subclass overrides ExnName with its qualified
 * name, and RuntimeError builds the text from that name, the stored message and a global location
 * suffix. Apart from Fail, every subclass shown passes a null message, so its text ends right
 * after ": ".
 */
namespace q {
  /// <summary>
  /// Base of every runtime error. ToString prints the name from ExnName, then ": " and the message,
  /// then the suffix held in Globals.Location when that suffix is not null.
  /// </summary>
  internal abstract class RuntimeError : System.Exception {
    /// <summary>
    /// Kept apart from Exception.Message so ExnMessage can use it directly. It is null when the
    /// subclass passes null.
    /// </summary>
    private readonly string text;
    public RuntimeError(string message) : base(message) {
      this.text = message;
    }
    public override string ToString() {
      string result = ExnMessage();
      // Globals.Location is read when ToString runs, not when the error is created, so the suffix
      // reflects whatever location is set at printing time.
      string suffix = Globals.Location;
      bool noSuffix = suffix == null;
      if (!noSuffix) {
        result = result + suffix;
        return result;
      }
      return result;
    }
    public virtual string ExnMessage() {
      string result = ExnName();
      result = result + ": ";
      // Concatenating a null text adds nothing, so Fail("bad") gives "General.Fail: bad" and Empty
      // gives "List.Empty: ".
      string full = result + text;
      return full;
    }
    public virtual string ExnName() {
      return "SML exception";
    }
  }
}
namespace p.General {
  using q;
  internal sealed class Fail : RuntimeError {
    internal Fail(string message) : base(message) {}
    public override string ExnName() {
      return "General.Fail";
    }
  }
}
namespace p.IEEEReal {
  using q;
  internal sealed class Unordered : RuntimeError {
    internal Unordered() : base(null) {}
    public override string ExnName() {
      return "IEEEReal.Unordered";
    }
  }
}
namespace p.IO {
  using q;
  internal sealed class Io : RuntimeError {
    /// <summary>
    /// Stored on the exception but not used by ExnMessage, so the printed text is just "IO.Io: "
    /// followed by any location suffix.
    /// </summary>
    internal IoInfo _1;
    internal Io(IoInfo info) : base(null) {
      this._1 = info;
    }
    public override string ExnName() {
      return "IO.Io";
    }
  }
}
namespace p.List {
  using q;
  internal sealed class Empty : RuntimeError {
    internal Empty() : base(null) {}
    public override string ExnName() {
      return "List.Empty";
    }
  }
}
namespace p.Option {
  using q;
  internal sealed class Option : RuntimeError {
    internal Option() : base(null) {}
    public override string ExnName() {
      return "Option.Option";
    }
  }
}
namespace p.OS.Path {
  using q;
  internal sealed class Path : RuntimeError {
    internal Path() : base(null) {}
    public override string ExnName() {
      return "OS.Path.Path";
    }
  }
}
namespace p.PrimUtils_.Char {
  using q;
  internal sealed class Chr : RuntimeError {
    internal Chr() : base(null) {}
    public override string ExnName() {
      return "PrimUtils_.Char.Chr";
    }
  }
}
