using DortaVan.Hotfix;
using UnityEngine;
using Xunit;

namespace Tests.Hotfix
{
    public class UIEditorGUILayoutTests
    {
        [Fact]
        public void TheThreeRectsOfARowFillItsWidth()
        {
            // From x 5 over width 340: 30 wide, gap 10, 100 wide, gap 10, 190 wide, ending at 345.
            var layout = new UIEditorGUILayout(new Rect(5, 7, 0, 20), 340);
            Assert.Equal(new Rect(5, 7, 30, 20), layout.indexRect);
            Assert.Equal(new Rect(45, 7, 100, 20), layout.targetRect);
            Assert.Equal(new Rect(155, 7, 190, 20), layout.componentsRect);
        }
    }
}
