// Stand-in for the host program's error handling (error codes, exceptions, validators), written from the add-in's calls.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;

namespace BrariVan.Framework.ErrorHandling
{
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class DefaultErrorMessageAttribute : Attribute
    {
        public DefaultErrorMessageAttribute(string message)
        {
            Message = message;
        }

        public string Message { get; private set; }
    }

    public class ErrorCode
    {
        public ErrorCode(string code)
        {
            Code = code;
        }

        public string Code { get; private set; }

        [DefaultErrorMessage("Argument of type {0} was expected, but {1} was given.")]
        public static readonly ErrorCode InvalidArgumentType = new ErrorCode("Framework.001");

        [DefaultErrorMessage("The configuration holds an invalid value.")]
        public static readonly ErrorCode InvalidConfigurationValue = new ErrorCode("Framework.002");

        [DefaultErrorMessage("A required object parameter is null.")]
        public static readonly ErrorCode NullObjectParameter = new ErrorCode("Framework.003");

        // The message is the DefaultErrorMessage of the static field holding this code (in the code's
        // own class, else in a class of the host).
        public string DefaultMessage
        {
            get
            {
                List<Type> types = new List<Type>();
                for (Type type = GetType(); type != null; type = type.BaseType)
                {
                    types.Add(type);
                }
                string message = FindMessage(types);
                if (message == null)
                {
                    try
                    {
                        message = FindMessage(typeof(ErrorCode).Assembly.GetTypes());
                    }
                    catch (ReflectionTypeLoadException)
                    {
                        message = null;
                    }
                }
                return message ?? Code;
            }
        }

        private string FindMessage(IEnumerable<Type> types)
        {
            foreach (Type type in types)
            {
                foreach (FieldInfo codeField in type.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static))
                {
                    if (typeof(ErrorCode).IsAssignableFrom(codeField.FieldType) && !type.ContainsGenericParameters
                        && ReferenceEquals(codeField.GetValue(null), this))
                    {
                        DefaultErrorMessageAttribute attribute =
                            (DefaultErrorMessageAttribute)Attribute.GetCustomAttribute(codeField, typeof(DefaultErrorMessageAttribute));
                        if (attribute != null)
                        {
                            return attribute.Message;
                        }
                    }
                }
            }
            return null;
        }

        public string FormatMessage(object[] parameters)
        {
            string message = DefaultMessage;
            if (parameters == null || parameters.Length == 0)
            {
                return message;
            }
            try
            {
                return string.Format(message, parameters);
            }
            catch (FormatException)
            {
                return message + " " + string.Join(" ", Array.ConvertAll(parameters, p => Convert.ToString(p)));
            }
        }

        public override string ToString()
        {
            return Code;
        }
    }

    public static class AddInErrorCode
    {
        [DefaultErrorMessage("The module {0} is not initialized.")]
        public static readonly ErrorCode ModuleNotInitialized = new ErrorCode("AddIn.001");
    }

    public static class CommandErrorCode
    {
        [DefaultErrorMessage("The property value {0} is invalid.")]
        public static readonly ErrorCode InvalidPropertyValue = new ErrorCode("Command.001");
    }

    [Serializable]
    public class BaseException : Exception
    {
        public BaseException()
        {
        }

        public BaseException(Exception wrappedException)
            : base(wrappedException == null ? null : wrappedException.Message, wrappedException)
        {
        }

        public BaseException(ErrorCode code, params object[] parameters)
            : base(code == null ? null : code.FormatMessage(parameters))
        {
            ErrorCode = code;
            Parameters = parameters;
        }

        public BaseException(Exception wrappedException, ErrorCode code, params object[] parameters)
            : base(code == null ? null : code.FormatMessage(parameters), wrappedException)
        {
            ErrorCode = code;
            Parameters = parameters;
        }

        protected BaseException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public ErrorCode ErrorCode { get; private set; }

        public object[] Parameters { get; private set; }
    }
}

namespace BrariVan.Framework.ErrorHandling
{
    // Logging.Log as the add-in writes it from files that import this namespace.
    public static class Logging
    {
        public static class Log
        {
            public static void Error(Exception exception, string message, params object[] args)
            {
                BrariVan.Utility.Common.Logging.Log.Error(exception, message, args);
            }
        }
    }
}
