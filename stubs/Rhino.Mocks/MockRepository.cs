// Stand-in for Rhino Mocks, which the package registry does not serve: only the calls that the
// tests make, each handed on to NSubstitute.
using System;
using NSubstitute;

namespace Rhino.Mocks
{
    public static class MockRepository
    {
        /// <summary>
        /// A substitute whose calls return defaults until stubbed, and which records every call.
        /// </summary>
        public static T GenerateStub<T>() where T : class
        {
            return Substitute.For<T>();
        }
    }

    public static class RhinoMocksExtensions
    {
        public static MethodOptions<T, R> Stub<T, R>(this T mock, Func<T, R> call) where T : class
        {
            return new MethodOptions<T, R>(mock, call);
        }

        /// <summary>
        /// Throws when the call, with these arguments, was not made on the stub.
        /// </summary>
        public static void AssertWasCalled<T>(this T mock, Action<T> call) where T : class
        {
            call(mock.Received());
        }
    }

    public class MethodOptions<T, R> where T : class
    {
        private readonly T mock;
        private readonly Func<T, R> call;

        public MethodOptions(T mock, Func<T, R> call)
        {
            this.mock = mock;
            this.call = call;
        }

        /// <summary>
        /// Makes the stubbed call, with these arguments, return the value.
        /// </summary>
        public void Return(R value)
        {
            this.call(this.mock).Returns(value);
        }
    }
}
