/*
 * Declares an internal exception subclass with no logic of its own; each of its three constructors
 * forwards its arguments unchanged to the matching JalsavikException constructor.
 */
namespace Jalsavik.Misc {
  internal class IniFileException : JalsavikException {
    public IniFileException(string message) : base(message) {
    }
    public IniFileException(string message, params object[] args) : base(message, args) {
    }
    public IniFileException(string message, System.Exception innerException) : base(message, innerException) {
    }
  }
}
