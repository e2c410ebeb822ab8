using System.Xml.Serialization;

namespace Muxer.BDN
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public enum BDNEffectFadeFadeType {
        FadeIn,
        FADEIN,
        Fadein,
        fadein,
        FadeOut,
        FADEOUT,
        Fadeout,
        fadeout,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public enum BDNEffectType {
        Fade,
        Color,
        Crop,
        Position,
        fade,
        color,
        crop,
        position,
        FADE,
        COLOR,
        CROP,
        POSITION,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public enum BDNEventGraphicType {
        PNG,
        png,
        Png,
        TIFF,
        Tiff,
        tiff,
        TIF,
        Tif,
        tif,
        BMP,
        Bmp,
        bmp,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public enum BDNEventInlineEffectAnchor {
        Start,
        start,
        START,
        End,
        end,
        END,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public enum BDNEventInlineEffectColorFactorColorMode {
        RGB,
        YCrCb,
        rgb,
        ycrcb,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public enum BDNEventInlineEffectFadeFadeType {
        FadeIn,
        FADEIN,
        Fadein,
        fadein,
        FadeOut,
        FADEOUT,
        Fadeout,
        fadeout,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public enum BDNEventInlineEffectType {
        Fade,
        Color,
        Crop,
        Position,
        fade,
        color,
        crop,
        position,
        FADE,
        COLOR,
        CROP,
        POSITION,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public enum BDNPaletteColorMode {
        RGB,
        YCrCb,
    }
}
