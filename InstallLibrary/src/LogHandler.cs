/*
 * Wraps an NLog logger, fetched once by name in the constructor, and passes info and error
 * messages with an optional exception to it.
 */
using System;
using NLog;

namespace InstallLibrary
{
    public class LogHandler
    {
        private readonly Logger _logger;

        public LogHandler(string name)
        {
            _logger = LogManager.GetLogger(name);
        }

        public void Info(string message, Exception ex = null)
        {
            // NLog takes the exception before the message here.
            _logger.Info(ex, message);
        }

        public void Error(string message, Exception ex = null)
        {
            _logger.Error(ex, message);
        }
    }
}
