/*
 * Checks that APITemplate subclasses share one config and one logger instance, and that Dispose()
 * calls the overridable Dispose(bool) with true.
 */
using Xunit;

namespace Utils
{
    public class APITemplateTests
    {
        /// <summary>
        /// Overrides CreateWebProxy with an empty body and records the flag it receives in
        /// Dispose(bool).
        /// </summary>
        private class Wrapper : APITemplate
        {
            public bool? DisposedWith;

            protected override void CreateWebProxy()
            {
            }

            public override void Dispose(bool disposing)
            {
                DisposedWith = disposing;
            }
        }

        [Fact]
        public void WrappersShareOneConfigAndOneLogger()
        {
            Wrapper first = new Wrapper();
            Wrapper second = new Wrapper();

            Assert.NotNull(first.Conf);
            Assert.NotNull(first.Log);
            Assert.Same(first.Conf, second.Conf);
            Assert.Same(first.Log, second.Log);

            first.Dispose();
            Assert.True(first.DisposedWith);
        }
    }
}
