/*
 * Checks that the controller factory, reached through a subclass, builds a ProduktController whose
 * listing comes from Resources/produkty.xml in the test output folder, and that it returns null
 * when given no controller type.
 */
namespace Produkty.Tests
{
    #region Using Directives

    using System;
    using System.IO;
    using System.Linq;
    using System.Web.Mvc;
    using System.Xml.Linq;
    using Xunit;

    using Produkty.Controllers;
    using Produkty.Infrastructure;
    using Produkty.Models.ViewModel;

    #endregion

    /// <summary>
    /// The controller factory as Application_Start sets it, over the product file the site ships.
    /// </summary>
    public class NinjectFactoryTests
    {
        private class Fabryka : NinjectFactory
        {
            /// <summary>
            /// GetControllerInstance is protected, so this subclass exposes it, passing null for
            /// the request context.
            /// </summary>
            public IController Kontroler(Type controllerType)
            {
                return GetControllerInstance(null, controllerType);
            }
        }

        [Fact]
        public void BuildsProduktControllerOverTheShippedFile()
        {
            var controller = (ProduktController)new Fabryka().Kontroler(typeof(ProduktController));
            var model = (ProduktView)((ViewResult)controller.Produkty()).Model;

            var shipped = XDocument.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources", "produkty.xml"))
                .Descendants("Name").Select(e => e.Value);
            // Guards the comparison below: with an empty file both sequences would be empty and
            // the equality would pass without proving anything.
            Assert.NotEmpty(shipped);
            Assert.Equal(shipped, model.Produkty.Select(p => p.Nazwa));
        }

        [Fact]
        public void ReturnsNullForNoControllerType()
        {
            Assert.Null(new Fabryka().Kontroler(null));
        }
    }
}
