#!/usr/bin/env python3
"""Makes the resource files of src/: the .resx files (strings exactly as the "similar to"
comments of the resource classes give them), the blank placeholder images and icons, the key
table conv_Y008 and the default memory image. Deterministic: run it again and nothing changes."""
import hashlib, os, re, struct, zlib

here = os.path.dirname(os.path.abspath(__file__))
src = os.path.dirname(here)

def blank_png(path, size=16):
    raw = b''.join(b'\0' + b'\0\0\0\0' * size for _ in range(size))
    def chunk(t, d):
        return struct.pack('>I', len(d)) + t + d + struct.pack('>I', zlib.crc32(t + d) & 0xffffffff)
    data = (b'\x89PNG\r\n\x1a\n' + chunk(b'IHDR', struct.pack('>IIBBBBB', size, size, 8, 6, 0, 0, 0))
            + chunk(b'IDAT', zlib.compress(raw)) + chunk(b'IEND', b''))
    open(path, 'wb').write(data)

def blank_ico(path, sizes=(16, 32)):
    # Classic BMP/DIB icon frames (32 bpp, transparent), which Mono's Icon reads.
    frames = []
    for s in sizes:
        xor = b'\0\0\0\0' * s * s
        and_mask = b'\xff' * (((s + 31) // 32) * 4 * s)
        frames.append(struct.pack('<IiiHHIIiiII', 40, s, s * 2, 1, 32, 0, len(xor) + len(and_mask), 0, 0, 0, 0) + xor + and_mask)
    out = struct.pack('<HHH', 0, 1, len(frames))
    offset = 6 + 16 * len(frames)
    for s, f in zip(sizes, frames):
        out += struct.pack('<BBBBHHII', s, s, 0, 0, 1, 32, len(f), offset)
        offset += len(f)
    open(path, 'wb').write(out + b''.join(frames))

def default_image(path):
    img = bytearray(65536)
    model = b'FTM320R'                       # GALVORIOUtility.ModelNameGARNETIA
    info = bytearray(b'\xff' * 128)
    info[0:len(model)] = model
    info[0x14:0x16] = b'\0\0'                # Type: keys of CD801/CD802
    info[0x3F] = 0                           # AKBK: BK
    info[0x45] = 100                         # MaxCH
    info[0x7E:0x80] = struct.pack('<H', sum(info[:0x7E]) & 0xffff)
    img[0x8000:0x8080] = info
    img[0x0240 + 2:0x0240 + 4] = b'\xb4\0'   # TimeoutTime 180 s
    img[0x0250 + 24:0x0250 + 26] = b'\xb4\0' # DigitalCarrierSencseTime 180
    img[0x0273] = 0x11                       # response wait times
    for off in (12, 16, 24):                 # passwords unset
        img[0x9C90 + off:0x9C90 + off + 4] = b'\xff' * 4
    img[0x9B50] = 0x01                       # channel 1 in the list
    img[0x07E0:0x07E0 + 16 * 100:16] = b'\x03' * 100  # channel TX power H (CD028 keys 1..3)
    for base, count in ((43296, 98), (43552, 45)):  # expansion and simple menu entries: No 1.., mode OFF
        img[base:base + 2 * count:2] = bytes(range(1, count + 1))
    img[0x07CE:0x07D0] = b'\x5a\xa5'         # write-complete marker
    open(path, 'wb').write(bytes(img))

def conv_table(path):
    # CONV_TABLE_MAX tables of IV (16) + key (32).
    data = b''.join(hashlib.sha256(b'iv%d' % t).digest()[:16] + hashlib.sha256(b'key%d' % t).digest() for t in range(3))
    open(path, 'wb').write(data)

def esc(s):
    return s.replace('&', '&amp;').replace('<', '&lt;').replace('>', '&gt;')

HEAD = '''<?xml version="1.0" encoding="utf-8"?>
<root>
  <resheader name="resmimetype"><value>text/microsoft-resx</value></resheader>
  <resheader name="version"><value>2.0</value></resheader>
  <resheader name="reader"><value>System.Resources.ResXResourceReader, System.Windows.Forms, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089</value></resheader>
  <resheader name="writer"><value>System.Resources.ResXResourceWriter, System.Windows.Forms, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089</value></resheader>
  <assembly alias="System.Windows.Forms" name="System.Windows.Forms, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" />
'''
TYPES = {
    'byte[]': 'System.Byte[], mscorlib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089',
    'System.Drawing.Bitmap': 'System.Drawing.Bitmap, System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a',
    'System.Drawing.Icon': 'System.Drawing.Icon, System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a',
}
FILES = {'byte[]': None, 'System.Drawing.Bitmap': 'blank.png', 'System.Drawing.Icon': 'blank.ico'}

def file_entry(name, kind, file):
    return ('  <data name="%s" type="System.Resources.ResXFileRef, System.Windows.Forms">\n'
            '    <value>Resources\\%s;%s</value>\n  </data>\n' % (name, file, TYPES[kind]))

def resx_from_class(cs, resx, files):
    text = open(os.path.join(src, cs), encoding='utf-8').read()
    out = HEAD
    for m in re.finditer(r'/// <summary>\n((?:\s*///.*\n)+?)\s*/// </summary>\n\s*internal static (\S+) (\w+)\s*\{', text):
        comment, kind, name = m.groups()
        if kind == 'string':
            lines = [re.sub(r'^\s*/// ?', '', l) for l in comment.rstrip('\n').split('\n')]
            lines[0] = lines[0].split('similar to ', 1)[1]
            value = '\n'.join(lines)
            if value.endswith('.'):
                value = value[:-1]               # the generator's final "."
            out += '  <data name="%s" xml:space="preserve">\n    <value>%s</value>\n  </data>\n' % (name, esc(value))
        elif kind in TYPES:
            out += file_entry(name, kind, files.get(name) or FILES[kind])
    open(os.path.join(src, resx), 'w', encoding='utf-8', newline='\n').write(out + '</root>\n')

def form_resx(resx):
    open(os.path.join(src, resx), 'w', encoding='utf-8', newline='\n').write(
        HEAD + file_entry('$this.Icon', 'System.Drawing.Icon', 'blank.ico') + '</root>\n')

blank_png(os.path.join(here, 'blank.png'))
blank_png(os.path.join(here, 'downGARNETIA.png'))
blank_ico(os.path.join(here, 'blank.ico'))
blank_ico(os.path.join(here, 'GARNETIA.ico'))
default_image(os.path.join(here, 'default_GARNETIA.bin'))
conv_table(os.path.join(here, 'conv_Y008.bin'))
resx_from_class('GALVORIOResources.cs', 'GALVORIOResources.resx',
                {'conv_Y008': 'conv_Y008.bin', 'default_Y008': 'default_GARNETIA.bin'})
resx_from_class('GALVORIO48Resources.Designer.cs', 'GALVORIO48Resources.resx',
                {'default_GARNETIA': 'default_GARNETIA.bin', 'GARNETIA': 'GARNETIA.ico'})
for form in ('MainFrame', 'FormReadFromRadio', 'FormProgramToRadio'):
    form_resx(form + '.resx')
