#!/usr/bin/env python3
"""Stand-in for the HC-05 Bluetooth module in AT mode.

It sits on the far end of the socat pty pair (the path on the command line) and answers each
AT command line as the module does: "OK", or "+KEY:value" then "OK" for queries, "ERROR" for
commands it does not know. It prints every command and reply.
"""
import os
import sys

DEFAULTS = {"NAME": "HC-05", "ROLE": "0", "UART": "9600,0,0", "CMODE": "1",
            "BIND": "0000:00:000000", "CLASS": "0"}
FIXED = {"VERSION": "2.0-20100601", "ADDR": "98d3:31:fd1a2b", "STATE": "INITIALIZED"}


def answer(settings, line):
    if line == "AT":
        return ["OK"]
    if line == "AT+ORGL":
        settings.clear()
        settings.update(DEFAULTS)
        return ["OK"]
    if line.startswith("AT+") and line.endswith("?"):
        key = line[3:-1]
        if key in settings:
            return ["+%s:%s" % (key, settings[key]), "OK"]
        if key in FIXED:
            return ["+%s:%s" % (key, FIXED[key]), "OK"]
    if line.startswith("AT+") and "=" in line:
        key, value = line[3:].split("=", 1)
        if key in settings and value:
            settings[key] = value
            return ["OK"]
        if key == "PIO" and len(value.split(",")) == 2:
            return ["OK"]
    return ["ERROR"]


def main():
    fd = os.open(sys.argv[1], os.O_RDWR | os.O_NOCTTY)
    settings = dict(DEFAULTS)
    print("hc05 on " + sys.argv[1], flush=True)
    buffer = b""
    while True:
        data = os.read(fd, 256)
        if not data:
            break
        buffer += data
        while b"\n" in buffer:
            raw, buffer = buffer.split(b"\n", 1)
            line = raw.decode("ascii", "replace").strip()
            if not line:
                continue
            reply = answer(settings, line)
            print("hc05 <- %s -> %s" % (line, " | ".join(reply)), flush=True)
            os.write(fd, "".join(r + "\r\n" for r in reply).encode("ascii"))


if __name__ == "__main__":
    main()
