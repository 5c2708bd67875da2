/*
 * Covers framework helpers: the Services locator over a Ninject kernel, XML and JSON round trips
 * of a data contract, refusal of XML that carries a DOCTYPE, and the native layout of LOGFONT.
 * Sample, IGreeter, Greeter and GreeterModule serve as inputs for these tests.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using NORLETEC.Framework.Extensions;
using NORLETEC.Framework.Factories;
using NORLETEC.Framework.InteropServices;
using Ninject;
using Ninject.Modules;
using Xunit;

namespace NORLETEC.Tests.Framework
{
    [DataContract]
    public class Sample
    {
        [DataMember] public string Name { get; set; }
        [DataMember] public int Count { get; set; }
    }

    public interface IGreeter { string Greet(); }

    public class Greeter : IGreeter
    {
        private readonly string _name;
        public Greeter(string name) { _name = name; }
        public string Greet() { return "Hello " + _name; }
    }

    public class GreeterModule : NinjectModule
    {
        public override void Load()
        {
            // Singleton scope makes every Get return the same Greeter instance, built with the
            // name constructor argument.
            Bind<IGreeter>().To<Greeter>().InSingletonScope().WithConstructorArgument("name", "Ann");
        }
    }

    public class FrameworkTests
    {
        [Fact]
        public void ServicesResolveWhatTheModuleBinds()
        {
            // Services holds its kernel statically, so the test first resets it with null, after
            // which Get throws InvalidOperationException.
            Services.Initialize(null);
            Assert.Throws<InvalidOperationException>(() => Services.Get<IGreeter>());

            Services.Initialize(new StandardKernel(new GreeterModule()));

            Assert.Equal("Hello Ann", Services.Get<IGreeter>().Greet());
            Assert.Same(Services.Get<IGreeter>(), Services.Get<IGreeter>());
            Assert.Single(Services.GetAll<IGreeter>());
        }

        [Fact]
        public void ObjectsRoundTripThroughXmlAndJson()
        {
            // A non-ASCII letter, an ampersand and angle brackets check that escaping survives
            // both formats.
            var sample = new Sample { Name = "Ünit & <co>", Count = 3 };

            var fromXml = sample.SerialToXML().DeserialFromXML<Sample>();
            var fromJson = sample.SerialToJSON().DeserialFromJSON<Sample>();

            Assert.Equal(sample.Name, fromXml.Name);
            Assert.Equal(3, fromXml.Count);
            Assert.Equal(sample.Name, fromJson.Name);
            Assert.Equal(3, fromJson.Count);
        }

        [Fact]
        public void XmlWithADoctypeIsRefused()
        {
            // Even a harmless internal entity makes deserialization throw instead of expanding the
            // entity.
            Assert.Throws<InvalidOperationException>(() => "<!DOCTYPE Sample [<!ENTITY x \"y\">]><Sample><Name>&x;</Name></Sample>".DeserialFromXML<Sample>());
        }

        [Fact]
        public void LogFontLoadsAndMarshalsToTheWin32Layout()
        {
            var font = new LOGFONT { lfHeight = -12, lfWeight = 700, lfFaceName = "Arial" };

            // 60 bytes is five 4-byte ints, eight single bytes and a 32-character face name stored
            // one byte per character.
            Assert.Equal(60, Marshal.SizeOf(typeof(LOGFONT)));
            IntPtr buffer = Marshal.AllocHGlobal(60);
            try
            {
                Marshal.StructureToPtr(font, buffer, false);
                // lfWeight is the fifth int, at offset 16, and the face name starts at offset 28
                // as one-byte characters.
                Assert.Equal(700, Marshal.ReadInt32(buffer, 16));
                Assert.Equal((byte)'A', Marshal.ReadByte(buffer, 28));
                Assert.Equal("Arial", ((LOGFONT)Marshal.PtrToStructure(buffer, typeof(LOGFONT))).lfFaceName);
            }
            finally
            {
                Marshal.FreeHGlobal(buffer);
            }
        }
    }
}
