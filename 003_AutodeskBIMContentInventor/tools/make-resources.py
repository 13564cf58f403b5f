#!/usr/bin/env python3
"""Writes src/Properties/Resources.resx from the keys that src/Properties/Resources.Designer.cs reads,
and src/Resources/Blank.ico, the one blank image that stands for every icon the add-in loads.

Strings are plain words taken from each key's name. Image keys (the names of embedded icons) get a
file name; the project embeds Blank.ico once under each of them (see the .csproj)."""
import os, re, struct
from xml.sax.saxutils import escape

here = os.path.join(os.path.dirname(os.path.abspath(__file__)), "..", "src")
designer = open(os.path.join(here, "Properties", "Resources.Designer.cs"), encoding="utf-8-sig").read()
keys = re.findall(r'ResourceManager\.GetString\("([^"]+)"', designer)

ICON_ROOT = "Autodesk.BIMContent.Inventor.Resources.{0}"
IMAGE_KEYS = re.compile(r"^(RES_Emb_|INV_BIMExchange_|IDS_CONTEXTUAL_SubCategory\w*SelectedItem$|"
                        r"RES_(BuiltIn|Custom)_SubCategory$|RES_\w*SubCategory\w*$|RES_UnassignableToSubCategory$)")
PREFIXES = ("IDS_", "RES_", "CMD_", "CONTEXTUAL_", "RIBBON_", "MID_Inventor_Content_")

def words(key):
    for p in PREFIXES:
        if key.startswith(p) and len(key) > len(p):
            key = key[len(p):]
    key = re.sub(r"(?<=[a-z0-9])(?=[A-Z])", " ", key.replace("_", " "))
    return " ".join(key.split())

def value(key):
    if key.endswith("_Template") or key == "RES_RootTemplate":
        return ICON_ROOT
    if IMAGE_KEYS.match(key):
        return re.sub(r"^(RES_Emb_|RES_|IDS_CONTEXTUAL_)", "", key) + ".ico"
    return words(key)

out = ['<?xml version="1.0" encoding="utf-8"?>', "<root>",
       '  <resheader name="resmimetype"><value>text/microsoft-resx</value></resheader>',
       '  <resheader name="version"><value>2.0</value></resheader>',
       '  <resheader name="reader"><value>System.Resources.ResXResourceReader, System.Windows.Forms, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089</value></resheader>',
       '  <resheader name="writer"><value>System.Resources.ResXResourceWriter, System.Windows.Forms, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089</value></resheader>']
for k in keys:
    out.append('  <data name="%s" xml:space="preserve"><value>%s</value></data>' % (k, escape(value(k))))
out.append("</root>")
open(os.path.join(here, "Properties", "Resources.resx"), "w", encoding="utf-8").write("\n".join(out) + "\n")

# A 16x16 32-bit icon, every pixel transparent.
size = 16
pixels = b"\0\0\0\0" * size * size
mask = b"\0\0\0\0" * size
info = struct.pack("<IiiHHIIiiII", 40, size, size * 2, 1, 32, 0, len(pixels) + len(mask), 0, 0, 0, 0)
image = info + pixels + mask
ico = struct.pack("<HHH", 0, 1, 1) + struct.pack("<BBBBHHII", size, size, 0, 0, 1, 32, len(image), 22) + image
os.makedirs(os.path.join(here, "Resources"), exist_ok=True)
open(os.path.join(here, "Resources", "Blank.ico"), "wb").write(ico)
