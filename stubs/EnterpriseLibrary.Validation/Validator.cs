// Stand-in for the Enterprise Library Validation block (Microsoft.Practices.EnterpriseLibrary.Validation),
// which the package registry does not serve: only the members that the library's validators call.
using System.Collections.Generic;

namespace Microsoft.Practices.EnterpriseLibrary.Validation
{
    /// <summary>
    /// Base of a validator for values of type T. Validate runs DoValidate, which logs each failure.
    /// </summary>
    public abstract class Validator<T>
    {
        private readonly string messageTemplate;

        protected Validator(string messageTemplate, string tag)
        {
            this.messageTemplate = messageTemplate;
        }

        /// <summary>
        /// The template given to the constructor, else the validator's default one.
        /// </summary>
        public string MessageTemplate
        {
            get { return this.messageTemplate ?? this.DefaultMessageTemplate; }
        }

        protected abstract string DefaultMessageTemplate { get; }

        protected abstract void DoValidate(T objectToValidate, object currentTarget, string key, ValidationResults validationResults);

        public ValidationResults Validate(T target)
        {
            var validationResults = new ValidationResults();
            this.DoValidate(target, target, null, validationResults);
            return validationResults;
        }

        protected void LogValidationResult(ValidationResults validationResults, string message, object target, string key)
        {
            validationResults.AddResult(message);
        }
    }

    /// <summary>
    /// The messages that a validation logged; valid when there are none.
    /// </summary>
    public class ValidationResults
    {
        private readonly List<string> messages = new List<string>();

        public bool IsValid
        {
            get { return this.messages.Count == 0; }
        }

        internal void AddResult(string message)
        {
            this.messages.Add(message);
        }
    }
}
