/*
 * Verifies the interpreter messages: reflection pairs each string property with its resource
 * entry, three format messages are rendered with English text, and an unsupported culture falls
 * back to neutral texts before Culture is reset.
 */
using System.Globalization;
using System.Linq;
using System.Reflection;
using AutoMate.Resources.Interpreter;
using Xunit;

namespace AutoMate.Tests {
    // One class: Culture is shared static state, so these tests must not run in parallel.
    public class InterpreterResourcesTests {
        [Fact]
        public void EveryMessageHasItsOwnTextInTheEmbeddedResources() {
            // Public static string properties are the messages; ResourceManager and Culture drop
            // out by their types.
            var messages = typeof(InterpreterResources)
                .GetProperties(BindingFlags.Public | BindingFlags.Static)
                .Where(p => p.PropertyType == typeof(string))
                .ToList();
            Assert.NotEmpty(messages);
            var texts = messages.Select(p => (string)p.GetValue(null)).ToList();
            for (var i = 0; i < messages.Count; i++) {
                Assert.False(string.IsNullOrEmpty(texts[i]), messages[i].Name + " has no text");
                // The property name is taken as the resource key, so a mismatched key fails here.
                Assert.Equal(InterpreterResources.ResourceManager.GetString(messages[i].Name), texts[i]);
            }
            // Equal counts mean no two messages share the same text.
            Assert.Equal(texts.Count, texts.Distinct().Count());
        }

        [Fact]
        public void FormatMessagesShowTheirValues() {
            Assert.Equal("The column 'Total' does not exist.",
                string.Format(InterpreterResources.ErrorColumnDoesNotExistFormat, "Total"));
            Assert.Equal("The column name 'Id' is used more than once.",
                string.Format(InterpreterResources.ErrorDuplicateColumnNameFormat, "Id"));
            Assert.Equal("Retrying: attempt 2 of 5.",
                string.Format(InterpreterResources.RetryingXofYTimes, 2, 5));
        }

        [Fact]
        public void CultureWithoutResourcesFallsBackToNeutralTexts() {
            try {
                InterpreterResources.Culture = new CultureInfo("de-DE");
                Assert.Equal("An unexpected error occurred.", InterpreterResources.UnexpectedError);
            } finally {
                // Null makes lookups use the current UI culture, as the assertion below checks;
                // finally keeps a failure from leaking de-DE into other tests.
                InterpreterResources.Culture = null;
            }
            Assert.Equal(InterpreterResources.ResourceManager.GetString("UnexpectedError", CultureInfo.CurrentUICulture),
                InterpreterResources.UnexpectedError);
        }
    }
}
