#!/usr/bin/env python3
# Writes the data the start needs, in its plainest working form: every config table that
# CsvManager loads (CSV/<Table>.bytes) and the string table (Critical/UTF8Strings.bytes), each
# holding only its three header lines and no rows, except the rows that the start cannot do without
# (ROWS: the three troop-kind restraint rows the battle system hands to the battle library, at 1, no
# restraint). The column names are read from the fields that
# each table's InitCSV fills. Files are scrambled as the loaders expect: every character XOR 0xFF,
# written as UTF-8.
import os
import re

HERE = os.path.dirname(os.path.abspath(__file__))
SRC = os.path.join(HERE, '..')


ROWS = {'CSVRestraint': ['0,1,1,1', '1,1,1,1', '2,1,1,1']}


def scramble(text):
    return ''.join(chr(ord(c) ^ 0xFF) for c in text).encode('utf-8')


def columns(source):
    names = {}
    for var in set(re.findall(r'(\w+)\s*=\s*CSVReader\.SplitCsvLine', source)):
        for m in re.finditer(r'(\w+)\.(\w+)\s*=[^;]*?\b' + var + r'\[\s*(\d+)\s*\]', source):
            names.setdefault(int(m.group(3)), m.group(2))
        for m in re.finditer(r'\b' + var + r'\[\s*(\d+)\s*\]', source):
            names.setdefault(int(m.group(1)), 'col%s' % m.group(1))
    return [names[i] if i in names else 'col%d' % i for i in range(max(names) + 1)]


def write(path, lines):
    full = os.path.join(HERE, path)
    os.makedirs(os.path.dirname(full), exist_ok=True)
    with open(full, 'wb') as f:
        f.write(scramble('\n'.join(lines) + '\n'))


def main():
    manager = open(os.path.join(SRC, 'CsvManager.cs'), encoding='utf-8-sig').read()
    tables = re.findall(r'(CSV\w+)\.Instance\(\)', manager.split('public static void Init()')[1])
    for table in tables:
        header = ','.join(columns(open(os.path.join(SRC, table + '.cs'), encoding='utf-8-sig').read()))
        write('CSV/%s.bytes' % table, [header, header, header] + ROWS.get(table, []))
    write('Critical/UTF8Strings.bytes', ['id,key,text'] * 3)
    print('%d tables and the string table written' % len(tables))


if __name__ == '__main__':
    main()
