#!/usr/bin/env bash
# Runs the given command with a TPM 1.2 up: builds the TBS stand-in (libtbs.dll.so) where it is
# missing or older than tbs.c, starts the swtpm emulator on a Unix socket in a temporary folder,
# hands the socket (TBS_TPM_SOCKET) and the stand-in's folder (LD_LIBRARY_PATH) to the command,
# then stops swtpm and exits with the command's status.
set -u
here=$(cd "$(dirname "$0")" && pwd)
if [ ! -f "$here/libtbs.dll.so" ] || [ "$here/tbs.c" -nt "$here/libtbs.dll.so" ]; then
  gcc -shared -fPIC -O2 -Wall -o "$here/libtbs.dll.so" "$here/tbs.c" || exit 1
fi
dir=$(mktemp -d)
swtpm socket --tpmstate dir="$dir" --server type=unixio,path="$dir/tpm.sock" --flags not-need-init,startup-clear &
swtpm_pid=$!
for _ in $(seq 100); do [ -S "$dir/tpm.sock" ] && break; sleep 0.1; done
TBS_TPM_SOCKET="$dir/tpm.sock" LD_LIBRARY_PATH="$here${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}" "$@"
status=$?
kill "$swtpm_pid" 2>/dev/null
wait "$swtpm_pid" 2>/dev/null
rm -rf "$dir"
exit $status
