#!/usr/bin/env python3
# Stand-in for the WiX v3 toolset's compile and link programs (candle, light), which need Windows.
# `candle` preprocesses .wxs into a .wixobj (here: the preprocessed WiX source, via Debian's `wixl -E`) and refuses, as WiX does, a verb with nothing to run;
# `light` makes the real .msi with `wixl` from everything wixl understands and then imports, with
# `msibuild -i` (msitools), the tables wixl does not write: TextStyle, Dialog, Control, ControlEvent,
# ControlCondition, EventMapping, RadioButton, ListBox, ComboBox, ListView, CheckBox, UIText, Error rows,
# Show/Custom rows of the sequences (wixl mis-sequences them) with the standard action they are placed at,
# Environment, RemoveFile, DuplicateFile, MoveFile, the DefaultIcon registry row of a ProgId's icon;
# it writes CustomAction (wixl drops Error/Script ones), Upgrade (wixl drops attributes), util User/Group rows and the
# registry rows of every file type verb (wixl takes only "open") itself, and corrects what wixl writes otherwise than
# WiX: expandable registry values (#%), the vital bit of ServiceInstall.ErrorControl, the summary's Template languages,
# an extension's empty Content Type.
# A failed light leaves no package. The util custom actions that create users are not added, so users are recorded
# but not created.
# Usage as in WiX v3:  candle [-nologo] [-arch x86|x64] [-dName=Value] [-out file|dir/] file.wxs...
#                      light [-nologo] [-loc file.wxl] [-b dir] -out file.msi file.wixobj...
import glob, hashlib, os, re, subprocess, sys, tempfile
import xml.etree.ElementTree as ET

NS = 'http://schemas.microsoft.com/wix/2006/wi'
W = '{%s}' % NS
ET.register_namespace('', NS)


def is_option(a):
    """-x or Windows style /x (not an absolute path here)."""
    return a.startswith('-') or (a.startswith('/') and '/' not in a[1:] and not os.path.exists(a))


def fail(tool, msg):
    print('%s : error %s0001 : %s' % (tool, tool.upper(), msg))
    sys.exit(1)


def candle(args):
    out, arch, defines, files = None, 'x86', [], []
    i = 0
    while i < len(args):
        a = args[i]
        if a in ('-out', '-arch', '-ext', '-I'):
            i += 1
            if a == '-out': out = args[i]
            elif a == '-arch': arch = args[i]
        elif a.startswith('-d'): defines += ['-D', a[2:]]
        elif is_option(a): pass      # -nologo, -ext, ... accepted and ignored
        else: files.append(a)
        i += 1
    if not files: fail('candle', 'no source file given')
    for f in files:
        target = out or os.path.splitext(f)[0] + '.wixobj'
        if out and (out.endswith('/') or out.endswith('\\')): os.makedirs(out, exist_ok=True)
        if out and (out.endswith('/') or out.endswith('\\') or os.path.isdir(out)):
            target = os.path.join(out, os.path.splitext(os.path.basename(f))[0] + '.wixobj')
        p = subprocess.run(['wixl', '-E'] + defines + [f], capture_output=True, text=True)
        if p.returncode != 0: fail('candle', '%s: %s' % (f, (p.stderr or p.stdout).strip()))
        try:
            root = ET.fromstring(p.stdout)
        except ET.ParseError as e:
            fail('candle', '%s: %s' % (f, e))
        for ext in root.iter(W + 'Extension'):             # as WiX refuses a registry verb with nothing to run
            for v in ext.findall(W + 'Verb'):
                if not yes(ext, 'Advertise') and not (v.get('Target') or v.get('TargetFile') or v.get('TargetProperty')):
                    fail('candle', "%s: The Verb element's Target, TargetFile, or TargetProperty attribute was not found; one of these is required." % f)
        src = re.sub(r'^<\?xml[^>]*\?>\s*', '', p.stdout)
        with open(target, 'w', encoding='utf-8') as o:
            o.write('<?xml version="1.0" encoding="utf-8"?>\n<?wixstub arch="%s" src="%s"?>\n%s' % (arch, os.path.abspath(f), src))


# ---------------------------------------------------------------- light
def yes(e, name): return e.get(name) == 'yes'


def i(v, d=0): return int(v) if v not in (None, '') else d


class Tables:
    """Rows to add, per table; the column layout of each table comes from SCHEMA."""
    SCHEMA = {
        'TextStyle': ('TextStyle\tFaceName\tSize\tColor\tStyleBits', 's72\ts32\ti2\tI4\tI2', 'TextStyle'),
        'Dialog': ('Dialog\tHCentering\tVCentering\tWidth\tHeight\tAttributes\tTitle\tControl_First\tControl_Default\tControl_Cancel',
                   's72\ti2\ti2\ti2\ti2\tI4\tL128\ts50\tS50\tS50', 'Dialog'),
        'Control': ('Dialog_\tControl\tType\tX\tY\tWidth\tHeight\tAttributes\tProperty\tText\tControl_Next\tHelp',
                    's72\ts50\ts20\ti2\ti2\ti2\ti2\tI4\tS72\tL0\tS50\tL50', 'Dialog_\tControl'),
        'ControlEvent': ('Dialog_\tControl_\tEvent\tArgument\tCondition\tOrdering', 's72\ts50\ts50\ts255\tS255\tI2',
                         'Dialog_\tControl_\tEvent\tArgument\tCondition'),
        'ControlCondition': ('Dialog_\tControl_\tAction\tCondition', 's72\ts50\ts50\ts255', 'Dialog_\tControl_\tAction\tCondition'),
        'EventMapping': ('Dialog_\tControl_\tEvent\tAttribute', 's72\ts50\ts50\ts50', 'Dialog_\tControl_\tEvent'),
        'RadioButton': ('Property\tOrder\tValue\tX\tY\tWidth\tHeight\tText\tHelp', 's72\ti2\ts64\ti2\ti2\ti2\ti2\tL0\tL50', 'Property\tOrder'),
        'ListBox': ('Property\tOrder\tValue\tText', 's72\ti2\ts64\tL64', 'Property\tOrder'),
        'ComboBox': ('Property\tOrder\tValue\tText', 's72\ti2\ts64\tL64', 'Property\tOrder'),
        'ListView': ('Property\tOrder\tValue\tText\tBinary_', 's72\ti2\ts64\tL64\tS72', 'Property\tOrder'),
        'CheckBox': ('Property\tValue', 's72\tS64', 'Property'),
        'UIText': ('Key\tText', 's72\tL255', 'Key'),
        'Error': ('Error\tMessage', 'i2\tL0', 'Error'),
        'Environment': ('Environment\tName\tValue\tComponent_', 's72\tl255\tL255\ts72', 'Environment'),
        'RemoveFile': ('FileKey\tComponent_\tFileName\tDirProperty\tInstallMode', 's72\ts72\tL255\ts72\ti2', 'FileKey'),
        'DuplicateFile': ('FileKey\tComponent_\tFile_\tDestName\tDestFolder', 's72\ts72\ts72\tL255\tS72', 'FileKey'),
        'MoveFile': ('FileKey\tComponent_\tSourceName\tDestName\tSourceFolder\tDestFolder\tOptions',
                     's72\ts72\tL255\tL255\tS72\ts72\ti2', 'FileKey'),
        'Property': ('Property\tValue', 's72\tl0', 'Property'),
        'Registry': ('Registry\tRoot\tKey\tName\tValue\tComponent_', 's72\ti2\tl255\tL255\tL0\ts72', 'Registry'),
        'Upgrade': ('UpgradeCode\tVersionMin\tVersionMax\tLanguage\tAttributes\tRemove\tActionProperty',
                    's38\tS20\tS20\tS255\ti4\tS255\ts72', 'UpgradeCode\tVersionMin\tVersionMax\tLanguage\tAttributes'),
        'CustomAction': ('Action\tType\tSource\tTarget\tExtendedType', 's72\ti2\tS72\tS255\tI4', 'Action'),
        'User': ('User\tComponent_\tName\tDomain\tPassword\tAttributes', 's72\tS72\ts255\tS255\tS255\tI4', 'User'),
        'Group': ('Group\tComponent_\tName\tDomain', 's72\tS72\ts255\tS255', 'Group'),
        'UserGroup': ('User_\tGroup_', 's72\ts72', 'User_\tGroup_'),
        'ServiceInstall': ('ServiceInstall\tName\tDisplayName\tServiceType\tStartType\tErrorControl\tLoadOrderGroup\tDependencies'
                           '\tStartName\tPassword\tArguments\tComponent_\tDescription',
                           's72\ts255\tL255\ti4\ti4\ti4\tS255\tS255\tS255\tS255\tS255\ts72\tL255', 'ServiceInstall'),
    }

    def __init__(self): self.rows, self.fixes = {}, {}

    def add(self, table, *values): self.rows.setdefault(table, []).append(['' if v is None else str(v) for v in values])

    def fix(self, table, key, column, change):
        """Corrects a column of the row that wixl writes with this key."""
        self.fixes.setdefault(table, {})[key] = (column, change)


def text_of(e):
    t = e.get('Text')
    if t is None:
        c = e.find(W + 'Text')
        t = c.text if c is not None else None
    return t


NOT_TABBABLE = ('Billboard', 'Bitmap', 'GroupBox', 'Icon', 'Line', 'ProgressBar', 'Text')
DISABLED = ('Billboard', 'Bitmap', 'Icon', 'Line', 'ProgressBar')
CONTROL_BITS = {'Sunken': 4, 'Indirect': 8, 'Integer': 16, 'RightToLeft': 32, 'RightAligned': 64, 'LeftScroll': 128,
                'Transparent': 0x10000, 'NoPrefix': 0x20000, 'NoWrap': 0x40000, 'FormatSize': 0x80000, 'UserLanguage': 0x100000,
                'Multiline': 0x10000, 'Password': 0x200000, 'ProgressBlocks': 0x10000, 'RemovableVolume': 0x10000,
                'FixedVolume': 0x20000, 'RemoteVolume': 0x40000, 'CDROMVolume': 0x80000, 'RAMDiskVolume': 0x100000,
                'FloppyVolume': 0x200000, 'ShowRollbackCost': 0x400000, 'Sorted': 0x10000, 'ComboList': 0x20000,
                'Image': 0x40000, 'PushLike': 0x20000, 'Bitmap': 0x40000, 'Icon': 0x80000, 'FixedSize': 0x100000,
                'ElevationShield': 0x800000, 'HasBorder': 0x1000000}
ICON_SIZE = {'16': 0x200000, '32': 0x400000, '48': 0x600000}
ON_EXIT = {'success': -1, 'cancel': -2, 'error': -3, 'suspend': -4}


def items(t, parent_el, table, prop):
    """RadioButtonGroup/ListBox/ComboBox/ListView with their RadioButton/ListItem children."""
    prop = parent_el.get('Property') or (prop if table == 'RadioButton' else None)   # WiX: only RadioButtonGroup falls back
    for n, it in enumerate(list(parent_el), 1):
        if table == 'RadioButton':
            t.add(table, prop, n, it.get('Value'), i(it.get('X')), i(it.get('Y')), i(it.get('Width')), i(it.get('Height')),
                  it.get('Text') if it.get('Text') is not None else it.get('Bitmap') or it.get('Icon'), it.get('ToolTip'))
        elif table == 'ListView':
            t.add(table, prop, n, it.get('Value'), it.get('Text'), it.get('Icon'))
        else:
            t.add(table, prop, n, it.get('Value'), it.get('Text'))


LISTS = {'RadioButtonGroup': 'RadioButton', 'ListBox': 'ListBox', 'ComboBox': 'ComboBox', 'ListView': 'ListView'}


def dialog(t, d):
    did = d.get('Id')
    attrs = 0 if yes(d, 'Hidden') else 1
    attrs |= 0 if yes(d, 'Modeless') else 2
    attrs |= 0 if yes(d, 'NoMinimize') else 4
    for name, bit in (('SystemModal', 8), ('KeepModeless', 16), ('TrackDiskSpace', 32), ('CustomPalette', 64),
                      ('RightToLeft', 128), ('RightAligned', 256), ('LeftScroll', 512), ('ErrorDialog', 65536)):
        if yes(d, name): attrs |= bit
    controls = d.findall(W + 'Control')
    tab = [c.get('Id') for c in controls if not (c.get('TabSkip') == 'yes' or (c.get('TabSkip') is None and c.get('Type') in NOT_TABBABLE))]
    first = tab[0] if tab else (controls[0].get('Id') if controls else '')
    default = next((c.get('Id') for c in controls if yes(c, 'Default')), None)
    cancel = next((c.get('Id') for c in controls if yes(c, 'Cancel')), None)
    t.add('Dialog', did, i(d.get('X'), 50), i(d.get('Y'), 50), i(d.get('Width')), i(d.get('Height')), attrs,
          d.get('Title'), first, default, cancel)
    for c in controls:
        cid, ctype = c.get('Id'), c.get('Type')
        a = 0 if yes(c, 'Hidden') else 1
        a |= 0 if (yes(c, 'Disabled') or (ctype in DISABLED and c.get('Disabled') != 'no')) else 2
        for name, bit in CONTROL_BITS.items():
            if yes(c, name): a |= bit
        a |= ICON_SIZE.get(c.get('IconSize'), 0)
        nxt = None
        if cid in tab: nxt = tab[(tab.index(cid) + 1) % len(tab)] if len(tab) > 1 else None
        prop = c.get('Property')
        t.add('Control', did, cid, ctype, i(c.get('X')), i(c.get('Y')), i(c.get('Width')), i(c.get('Height')), a,
              prop, text_of(c), nxt, c.get('Help') or c.get('ToolTip'))
        if c.get('CheckBoxValue') is not None: t.add('CheckBox', prop, c.get('CheckBoxValue'))
        order = 0
        for ch in c:
            tag = ch.tag[len(W):]
            if tag == 'Publish':
                order += 1
                ev, arg = ch.get('Event'), ch.get('Value')
                if ev is None: ev = '[%s]' % ch.get('Property')
                t.add('ControlEvent', did, cid, ev, arg if arg is not None else '{}' if ev.startswith('[') else '',
                      (ch.text or '').strip() or '1', ch.get('Order') or order)
            elif tag == 'Condition':
                t.add('ControlCondition', did, cid, ch.get('Action'), (ch.text or '').strip())
            elif tag == 'Subscribe':
                t.add('EventMapping', did, cid, ch.get('Event'), ch.get('Attribute'))
            elif tag in LISTS:
                items(t, ch, LISTS[tag], prop)


def sequence_rows(seq_el):
    """(action, condition, sequence or None, before, after) for Show and Custom children."""
    out = []
    for ch in list(seq_el):
        tag = ch.tag[len(W):]
        if tag not in ('Show', 'Custom'): continue
        seq_el.remove(ch)
        name = ch.get('Dialog') if tag == 'Show' else ch.get('Action')
        s = ch.get('Sequence')
        s = ON_EXIT[ch.get('OnExit')] if ch.get('OnExit') else (int(s) if s else None)
        out.append((name, (ch.text or '').strip(), s, ch.get('Before'), ch.get('After')))
    return out


def parent_dir(chain):
    for p in reversed(chain):
        if p.tag in (W + 'Directory', W + 'DirectoryRef'): return p.get('Id')
        if p.tag == W + 'Component' and p.get('Directory'): return p.get('Directory')
    return 'TARGETDIR'


def reg_id(comp, key, name=None):
    return 'reg' + hashlib.md5(('%s|%s|%s' % (comp.get('Id'), key, name)).encode('utf-8')).hexdigest().upper()


def component_items(t, root):
    """Environment, RemoveFile, CopyFile under components: collected and removed from the tree."""
    def walk(e, chain):
        for ch in list(e):
            tag = ch.tag[len(W):]
            comp = next((p for p in reversed(chain + [e]) if p.tag == W + 'Component'), None)
            if comp is not None and tag == 'Environment':
                e.remove(ch)
                flags = {'create': '+', 'set': '=', 'remove': '!'}.get(ch.get('Action'), '=')
                flags += '' if yes(ch, 'Permanent') else '-'
                flags += '*' if yes(ch, 'System') else ''
                v, sep = ch.get('Value'), ch.get('Separator') or ';'
                if v is not None and ch.get('Part') == 'first': v = v + sep + '[~]'
                elif v is not None and ch.get('Part') == 'last': v = '[~]' + sep + v
                t.add('Environment', ch.get('Id'), flags + ch.get('Name'), v, comp.get('Id'))
            elif comp is not None and tag == 'RemoveFile':
                e.remove(ch)
                t.add('RemoveFile', ch.get('Id'), comp.get('Id'), ch.get('Name'),
                      ch.get('Property') or ch.get('Directory') or parent_dir(chain + [e]),
                      {'install': 1, 'uninstall': 2, 'both': 3}[ch.get('On')])
            elif comp is not None and tag == 'Verb':               # as WiX writes an unadvertised verb
                e.remove(ch)
                prog = next((p for p in reversed(chain) if p.tag == W + 'ProgId'), None)
                key = (prog.get('Id') if prog is not None else '.' + e.get('Id')) + '\\shell\\' + ch.get('Id')
                target = '"[#%s]"' % ch.get('TargetFile') if ch.get('TargetFile') else '"[%s]"' % ch.get('TargetProperty') if ch.get('TargetProperty') else ''
                if ch.get('Argument') is not None: target += ' ' + ch.get('Argument')
                if ch.get('Command') is not None: t.add('Registry', reg_id(comp, key), 0, key, None, ch.get('Command'), comp.get('Id'))
                t.add('Registry', reg_id(comp, key + '\\command'), 0, key + '\\command', None, target, comp.get('Id'))
            elif comp is not None and tag == 'RegistryValue' and ch.get('Type') == 'expandable':
                ch.set('Id', ch.get('Id') or reg_id(comp, ch.get('Key'), ch.get('Name')))
                t.fix('Registry', ch.get('Id'), 4, lambda v: '#%' + v)
            elif comp is not None and tag == 'ServiceInstall' and yes(ch, 'Vital'):
                t.fix('ServiceInstall', ch.get('Id'), 5, lambda v: str(int(v) | 0x8000))
            elif comp is not None and tag == 'CopyFile':
                e.remove(ch)
                dest = ch.get('DestinationProperty') or ch.get('DestinationDirectory') or parent_dir(chain + [e])
                file_id = ch.get('FileId') or (e.get('Id') if e.tag == W + 'File' else None)
                if file_id:
                    t.add('DuplicateFile', ch.get('Id'), comp.get('Id'), file_id, ch.get('DestinationName'), dest)
                else:
                    t.add('MoveFile', ch.get('Id'), comp.get('Id'), ch.get('SourceName'), ch.get('DestinationName'),
                          ch.get('SourceProperty') or ch.get('SourceDirectory'), dest, 1 if yes(ch, 'Delete') else 0)
            elif comp is not None and tag == 'Extension' and not ch.get('ContentType'):
                t.rows.setdefault('Registry', [])       # the Registry table is rewritten without wixl's empty Content Type
                walk(ch, chain + [e])
            elif comp is not None and tag == 'ProgId' and ch.get('Icon'):    # wixl drops the icon; WiX writes it as DefaultIcon
                icon = '"[#%s]"' % ch.get('Icon') + (',' + ch.get('IconIndex') if ch.get('IconIndex') else '')
                t.add('Registry', 'DefaultIcon.' + ch.get('Id'), 0, ch.get('Id') + '\\DefaultIcon', None, icon, comp.get('Id'))
                walk(ch, chain + [e])
            else:
                walk(ch, chain + [e])
    walk(root, [])


CA_SOURCES = [  # (attribute holding the source, attribute holding the target, type)
    ('BinaryKey', 'DllEntry', 1), ('BinaryKey', 'ExeCommand', 2), ('BinaryKey', 'JScriptCall', 5), ('BinaryKey', 'VBScriptCall', 6),
    ('FileKey', 'DllEntry', 17), ('FileKey', 'ExeCommand', 18), ('FileKey', 'JScriptCall', 21), ('FileKey', 'VBScriptCall', 22),
    ('Directory', 'ExeCommand', 34), ('Directory', 'Value', 35), ('Property', 'ExeCommand', 50), ('Property', 'Value', 51),
    ('Property', 'JScriptCall', 53), ('Property', 'VBScriptCall', 54)]
CA_RETURN = {'check': 0, 'ignore': 64, 'asyncWait': 128, 'asyncNoWait': 192}
CA_EXECUTE = {'immediate': 0, 'firstSequence': 256, 'secondSequence': 512, 'oncePerProcess': 768, 'deferred': 1024,
              'rollback': 1280, 'commit': 1536}


def custom_action(t, ca, arch):
    """wixl drops Error and Script custom actions, so all of them are written here (types as WiX computes them)."""
    if ca.get('Error') is not None: typ, src, tgt = 19, None, ca.get('Error')
    elif ca.get('Script'):
        typ, src, tgt = (37 if ca.get('Script') == 'jscript' else 38), None, (ca.text or '')
    else:
        typ = src = tgt = None
        for sa, ta, ty in CA_SOURCES:
            if ca.get(sa) is not None and ca.get(ta) is not None:
                typ, src, tgt = ty, ca.get(sa), ca.get(ta)
                break
        if typ is None: fail('light', 'CustomAction %s: unsupported combination of attributes' % ca.get('Id'))
    typ |= CA_RETURN.get(ca.get('Return'), 0) | CA_EXECUTE.get(ca.get('Execute'), 0)
    if ca.get('Impersonate') == 'no': typ |= 2048
    if yes(ca, 'HideTarget'): typ |= 8192
    if yes(ca, 'TerminalServerAware'): typ |= 16384
    if (yes(ca, 'Win64') or (arch == 'x64' and ca.get('Win64') != 'no')) and typ & 0x3f in (5, 6, 21, 22, 37, 38, 53, 54): typ |= 4096
    t.add('CustomAction', ca.get('Id'), typ, src, tgt, None)


UTIL = '{http://schemas.microsoft.com/wix/UtilExtension}'
USER_BITS = [('PasswordNeverExpires', 1), ('CanNotChangePassword', 2), ('PasswordExpired', 4), ('Disabled', 8), ('FailIfExists', 16),
             ('UpdateIfExists', 32), ('LogonAsService', 64), ('LogonAsBatchJob', 128)]


def util_items(t, root):
    """util:User and util:Group become the User, Group and UserGroup tables (the util custom actions that apply them are not added)."""
    def walk(e, comp):
        for ch in list(e):
            if ch.tag == UTIL + 'User':
                e.remove(ch)
                bits = sum(b for n, b in USER_BITS if yes(ch, n))
                bits |= 256 if ch.get('RemoveOnUninstall') == 'no' else 0
                bits |= 512 if ch.get('CreateUser') == 'no' else 0
                t.add('User', ch.get('Id'), comp, ch.get('Name'), ch.get('Domain'), ch.get('Password'), bits)
                for g in ch.findall(UTIL + 'GroupRef'): t.add('UserGroup', ch.get('Id'), g.get('Id'))
            elif ch.tag == UTIL + 'Group':
                e.remove(ch)
                t.add('Group', ch.get('Id'), comp, ch.get('Name'), ch.get('Domain'))
            else:
                walk(ch, ch.get('Id') if ch.tag == W + 'Component' else comp)
    walk(root, None)


UPGRADE_BITS = [('MigrateFeatures', 1), ('OnlyDetect', 2), ('IgnoreRemoveFailure', 4), ('IncludeMinimum', 256),
                ('IncludeMaximum', 512), ('ExcludeLanguages', 1024)]
REPLACED = ('Upgrade',)   # wixl writes these tables incompletely; their rows are all written here


def upgrades(t, root):
    for up in root.iter(W + 'Upgrade'):
        for uv in up.findall(W + 'UpgradeVersion'):
            bits = sum(b for n, b in UPGRADE_BITS if yes(uv, n))
            if uv.get('IncludeMinimum') is None and uv.get('Minimum'): bits |= 256     # WiX default: minimum inclusive
            t.add('Upgrade', up.get('Id'), uv.get('Minimum'), uv.get('Maximum'), uv.get('Language'), bits,
                  uv.get('RemoveFeatures'), uv.get('Property'))


def msi_rows(msi, table):
    p = subprocess.run(['msiinfo', 'export', msi, table], capture_output=True, text=True)
    if p.returncode != 0: return None
    lines = p.stdout.replace('\r\n', '\n').split('\n')
    return [l.split('\t') for l in lines[3:] if l]


def enc(v): return v.replace('\r', '\x11').replace('\n', '\x19').replace('\t', '\x15')


def import_table(msi, tmp, table, rows, cols=None, fixes=None):
    names, types, keys = Tables.SCHEMA[table] if cols is None else cols
    old = [] if table in REPLACED else msi_rows(msi, table) or []
    for r in old:
        if fixes and r[0] in fixes: r[fixes[r[0]][0]] = fixes[r[0]][1](r[fixes[r[0]][0]])
    if table == 'Registry':    # wixl writes an empty Content Type for an extension without one; WiX writes none
        old = [r for r in old if not (r[2].startswith('.') and r[3] == 'Content Type' and r[4] == '')]
    path = os.path.join(tmp, table[:8] + '.idt')
    with open(path, 'w', encoding='utf-8') as f:
        f.write('%s\n%s\n%s\t%s\n' % (names, types, table, keys))
        for r in old + rows: f.write('\t'.join(enc(v) for v in r) + '\n')
    p = subprocess.run(['msibuild', msi, '-i', path], capture_output=True, text=True)
    if p.returncode != 0: fail('light', 'importing %s: %s' % (table, p.stderr.strip()))


STANDARD_NUMBERS = dict(  # standard sequence numbers (as wixl gives them) of the actions the IDE offers to schedule at and
    # of those the added tables need
    FindRelatedProducts=25, AppSearch=50, LaunchConditions=100, ValidateProductID=700, CostInitialize=800, FileCost=900,
    CostFinalize=1000, MigrateFeatureStates=1200, ExecuteAction=1300, InstallValidate=1400, InstallInitialize=1500,
    ProcessComponents=1600, UnpublishFeatures=1800, StopServices=1900, DeleteServices=2000, SelfUnregModules=2200,
    RemoveRegistryValues=2600, RemoveShortcuts=3200, RemoveEnvironmentStrings=3300, RemoveDuplicateFiles=3400,
    RemoveFiles=3500, RemoveFolders=3600, CreateFolders=3700, MoveFiles=3800, InstallFiles=4000, DuplicateFiles=4210,
    CreateShortcuts=4500, WriteRegistryValues=5000, WriteEnvironmentStrings=5200, SelfRegModules=5600, InstallServices=5800, StartServices=5900, RegisterUser=6000,
    RegisterProduct=6100, PublishFeatures=6300, PublishProduct=6400, InstallExecute=6500, InstallFinalize=6600,
    RemoveExistingProducts=6601, ScheduleReboot=6601, ForceReboot=6601)


def place(existing, name, cond, seq, before, after):
    ref = before or after
    if seq is None and ref in STANDARD_NUMBERS and ref not in {r[0] for r in existing}:
        existing.append([ref, '', str(STANDARD_NUMBERS[ref])])     # as WiX, the standard action named is scheduled too
    used = {int(r[2]) for r in existing if r[2]}
    pos = {r[0]: int(r[2]) for r in existing if r[2]}
    if seq is None:
        if ref not in pos: fail('light', 'sequence action %s: unknown action %s' % (name, ref))
        step = -1 if before else 1
        seq = pos[ref] + step
        while seq in used: seq += step
    existing.append([name, cond, str(seq)])


STANDARD_ACTIONS = {  # standard actions the added tables need: table -> [(sequence, action)]
    'Environment': [('InstallExecuteSequence', 'RemoveEnvironmentStrings'), ('InstallExecuteSequence', 'WriteEnvironmentStrings')],
    'RemoveFile': [('InstallExecuteSequence', 'RemoveFiles')], 'MoveFile': [('InstallExecuteSequence', 'MoveFiles')],
    'DuplicateFile': [('InstallExecuteSequence', 'RemoveDuplicateFiles'), ('InstallExecuteSequence', 'DuplicateFiles')],
    'Upgrade': [(sq, a) for sq in ('InstallExecuteSequence', 'InstallUISequence') for a in ('FindRelatedProducts', 'MigrateFeatureStates')]}


def light(args):
    out, locs, binds, files = None, [], [], []
    k = 0
    while k < len(args):
        a = args[k]
        if a in ('-out', '-loc', '-b', '-ext'):
            k += 1
            if a == '-out': out = args[k]
            elif a == '-loc': locs.append(args[k])
            elif a == '-b': binds.append(args[k])
        elif is_option(a): pass          # -nologo, -cultures:, -ext, -sval ... ignored
        else: files.append(a)
        k += 1
    if not files or not out: fail('light', 'usage: light -out file.msi file.wixobj...')
    strings = {}
    for l in locs:
        for s in ET.parse(l).getroot().iter():
            if s.tag.endswith('String'): strings[s.get('Id')] = s.text or ''
    t, seqs, arch, langs = Tables(), {}, 'x86', None
    PARTIAL[:] = [os.path.abspath(out), set(glob.glob(os.path.join(os.path.dirname(os.path.abspath(out)), '.gsf-save-*')))]
    with tempfile.TemporaryDirectory() as tmp:
        srcs = []
        for n, f in enumerate(files):
            text = open(f, encoding='utf-8').read()
            m = re.search(r'<\?wixstub arch="(\w+)" src="([^"]*)"\?>', text)
            base = os.path.dirname(m.group(2)) if m else os.path.dirname(os.path.abspath(f))
            if m: arch = m.group(1)
            text = re.sub(r'!\(loc\.([^)]+)\)', lambda x: strings.get(x.group(1), x.group(0)).replace('"', '&quot;'), text)
            root = ET.fromstring(text.encode('utf-8'))
            for fe in root.iter():                                # source paths relative to the source or a bind path
                attr = 'Source' if fe.tag == W + 'File' else 'SourceFile'
                src = fe.get(attr)
                if src and not os.path.isabs(src):
                    cands = [os.path.join(b, src) for b in [base] + binds]
                    src = next((c for c in cands if os.path.exists(c)), cands[0])
                if src: fe.set(attr, os.path.relpath(os.path.abspath(src), tmp))   # wixl takes relative paths only
            for pkg in root.iter(W + 'Package'): langs = pkg.get('Languages') or langs
            for prod in list(root.iter(W + 'Product')) + list(root.iter(W + 'Fragment')):
                for ui in prod.findall(W + 'UI'):
                    prod.remove(ui)
                    for ch in list(ui):
                        tag = ch.tag[len(W):]
                        if tag in ('Property', 'Binary', 'Icon', 'CustomAction'): prod.append(ch)
                        elif tag == 'TextStyle':
                            color = None
                            if ch.get('Red') or ch.get('Green') or ch.get('Blue'):
                                color = i(ch.get('Red')) + 256 * i(ch.get('Green')) + 65536 * i(ch.get('Blue'))
                            bits = sum(b for nm, b in (('Bold', 1), ('Italic', 2), ('Underline', 4), ('Strike', 8)) if yes(ch, nm))
                            t.add('TextStyle', ch.get('Id'), ch.get('FaceName'), ch.get('Size'), color, bits or None)
                        elif tag == 'Dialog': dialog(t, ch)
                        elif tag == 'UIText': t.add('UIText', ch.get('Id'), ch.text)
                        elif tag == 'Error': t.add('Error', ch.get('Id'), ch.text)
                        elif tag in LISTS: items(t, ch, LISTS[tag], None)
                        elif tag in ('InstallUISequence', 'AdminUISequence'):
                            seqs.setdefault(tag, []).extend(sequence_rows(ch))
                        elif tag == 'Publish':                    # dialog-independent form with Dialog/Control attributes
                            t.add('ControlEvent', ch.get('Dialog'), ch.get('Control'), ch.get('Event') or '[%s]' % ch.get('Property'),
                                  ch.get('Value'), (ch.text or '').strip() or '1', ch.get('Order') or 1)
                        else: print('light : warning LGHT1000 : UI element %s is not supported by the stand-in, ignored' % tag)
                for sname in ('InstallUISequence', 'InstallExecuteSequence', 'AdminUISequence', 'AdminExecuteSequence', 'AdvertiseExecuteSequence'):
                    for s in prod.findall(W + sname): seqs.setdefault(sname, []).extend(sequence_rows(s))
            component_items(t, root)
            upgrades(t, root)
            util_items(t, root)
            for parent in list(root.iter()):
                for ca in parent.findall(W + 'CustomAction'):
                    parent.remove(ca)
                    custom_action(t, ca, arch)
            path = os.path.join(tmp, 'src%d.wxs' % n)
            ET.ElementTree(root).write(path, encoding='utf-8', xml_declaration=True)
            srcs.append(path)
        out = os.path.abspath(out)
        if os.path.exists(out): os.remove(out)
        p = subprocess.run(['wixl', '-a', arch, '-o', out] + srcs, capture_output=True, text=True, cwd=tmp)
        if p.returncode != 0 or not os.path.exists(out):
            fail('light', 'wixl: ' + (p.stderr or p.stdout).strip().replace('\n', ' | '))
        for table in list(t.rows) + [f for f in t.fixes if f not in t.rows]:
            import_table(out, tmp, table, t.rows.get(table, []), fixes=t.fixes.get(table, {}))
        for table, acts in STANDARD_ACTIONS.items():
            for sname, action in (acts if table in t.rows else []):
                if action not in {r[0] for r in msi_rows(out, sname) or []} | {r[0] for r in seqs.get(sname, [])}:
                    seqs.setdefault(sname, []).insert(0, (action, '', STANDARD_NUMBERS[action], None, None))
        for sname, rows in seqs.items():
            existing = msi_rows(out, sname) or []
            work = list(existing)
            for row in rows: place(work, *row)
            import_table(out, tmp, sname, work[len(existing):], ('Action\tCondition\tSequence', 's72\tS255\tI2', sname + '\tAction'))
        if langs: summary_languages(out, langs)


def summary_languages(msi, langs):
    """wixl writes 1033 into the summary's Template whatever Package/@Languages says; WiX writes the languages."""
    p = subprocess.run(['msiinfo', 'suminfo', msi], capture_output=True, text=True)
    info = dict(l.split(': ', 1) for l in p.stdout.splitlines() if ': ' in l)
    template = info.get('Template', 'Intel;').split(';')[0] + ';' + langs
    if template == info.get('Template'): return
    p = subprocess.run(['msibuild', msi, '-s', info.get('Subject', ''), info.get('Author', ''), template,
                        info.get('Revision number (UUID)', '')], capture_output=True, text=True)
    if p.returncode != 0: fail('light', 'summary information: %s' % (p.stderr or p.stdout).strip())


PARTIAL = []   # the package light writes and the libgsf save files that were there before


def remove_partial():
    """A failed light leaves no package, nor the temporary .gsf-save-* files msibuild leaves beside it."""
    if not PARTIAL: return
    out, before = PARTIAL
    for f in [out] + sorted(set(glob.glob(os.path.join(os.path.dirname(out), '.gsf-save-*'))) - before):
        if os.path.exists(f): os.remove(f)


if __name__ == '__main__':
    tool = sys.argv[1] if len(sys.argv) > 1 else ''
    if tool == 'candle': candle(sys.argv[2:])
    elif tool == 'light':
        try:
            light(sys.argv[2:])
        except BaseException:
            remove_partial()
            raise
    else: fail('wix', 'first argument must be candle or light')
