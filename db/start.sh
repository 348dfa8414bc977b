#!/usr/bin/env bash
# Starts the Firebird server as the firebird user, unless something already listens on 127.0.0.1:3050.
up() { (echo > /dev/tcp/127.0.0.1/3050) 2>/dev/null; }
up && exit 0
mkdir -p /run/firebird3.0 && chown firebird:firebird /run/firebird3.0
su -s /bin/sh firebird -c "/usr/sbin/fbguard -daemon -forever"
for i in $(seq 100); do up && exit 0; sleep 0.2; done
echo "Firebird did not start" >&2; exit 1
