/*
 * Defines five attributes that can each go on a method once, each holding an optional text
 * comment; SanitizeFileOrDirectoryName carries the file-path one. They contain no logic beyond
 * storing that text. All five repeat one shape: a private field, a constructor that copies a
 * non-null comment through the property, and a virtual property over the field.
 */
using System;
namespace Veracode.Attributes {
    /// <summary>
    /// Methods only, at most once each, so a second FilePathCleanser on one method fails to
    /// compile.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    public class FilePathCleanserAttribute : Attribute {
        private String userComment;
        public FilePathCleanserAttribute(String userComment) {
            // A null comment skips the setter and leaves UserComment null. The assignment goes
            // through the virtual property, so a subclass's overriding setter would run here.
            if (userComment != null) UserComment = userComment;
        }
        public virtual String UserComment {
            get {
                return userComment;
            }
            set {
                userComment = value;
            }
        }
    }

    /// <summary>
    /// Same layout and usage limits as FilePathCleanserAttribute.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    public class SqlQueryCleanserAttribute : Attribute {
        private String userComment;
        public SqlQueryCleanserAttribute(String userComment) {
            if (userComment != null) UserComment = userComment;
        }
        public virtual String UserComment {
            get {
                return userComment;
            }
            set {
                userComment = value;
            }
        }
    }

    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    public class CRLFCleanserAttribute : Attribute {
        private String userComment;
        public CRLFCleanserAttribute(String userComment) {
            if (userComment != null) UserComment = userComment;
        }
        public virtual String UserComment {
            get {
                return userComment;
            }
            set {
                userComment = value;
            }
        }
    }

    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    public class RedirectUrlCleanserAttribute : Attribute {
        private String userComment;
        public RedirectUrlCleanserAttribute(String userComment) {
            if (userComment != null) UserComment = userComment;
        }
        public virtual String UserComment {
            get {
                return userComment;
            }
            set {
                userComment = value;
            }
        }
    }

    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    public class XSSCleanserAttribute : Attribute {
        private String userComment;
        public XSSCleanserAttribute(String userComment) {
            // As in the others, passing null leaves the comment null rather than empty.
            if (userComment != null) UserComment = userComment;
        }
        public virtual String UserComment {
            get {
                return userComment;
            }
            set {
                userComment = value;
            }
        }
    }
}
