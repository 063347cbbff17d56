using System;

namespace Jalsavik.FileAnalyzerNS {
    /// <summary>
    /// Исключение, которое может быть вызвано в файловом анализаторе.
    /// </summary>
    public class FileAnalyzerException : JalsavikException {
        /// <summary>
        /// Инициализирует новый экземпляр класса <see cref="FileAnalyzerException"/>.
        /// </summary>
        /// <param name="message">
        /// Сообщение об ошибке.
        /// </param>
        /// <param name="args">
        /// Аргументы строки форматирования.
        /// </param>
        public FileAnalyzerException(String message, params Object[] args) : base(String.Format(message, args)) { }
    }
}
