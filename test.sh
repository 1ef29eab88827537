#!/bin/bash
setsid ./run.sh > /tmp/site.log 2>&1 &
tmp=$(mktemp -d)
trap "kill -- -$!; rm -r $tmp" EXIT
pass=0 fail=0
# open PAGE [FIELDS]: GET, or post the last form with FIELDS
open() {
    curl -s --retry 60 --retry-delay 1 --retry-connrefused -b $tmp/jar -c $tmp/jar -o $tmp/page -w '%{http_code} %{redirect_url}' ${2:+-d "$2" $(sed -n 's/.*name="\(__[A-Z]*\)".* value="\([^"]*\).*/--data-urlencode \1=\2/p' $tmp/page)} http://127.0.0.1:8080/ManageSite/$1
}
check() {
    if eval "$2"; then ((pass++)); else ((fail++)); echo "FAIL: $1"; fi
}
login=Login.aspx?ReturnUrl=%2fManageSite%2fNsearch%2fSearch.aspx
check "a visitor is sent to sign in" '[[ $(open Nsearch/Search.aspx) == "302 "*$login ]]'
form='Login1$UserName=admin&Login1$LoginButton=登录&Login1$Password='
open $login > /dev/null
check "a wrong password is refused" '[ "$(open $login "${form}wrong")" = "200 " ]'
check "admin comes back" '[[ $(open $login "${form}admin") == *Nsearch/Search.aspx && $(open Nsearch/Search.aspx) == "200 " ]]'
open Nsearch/Search.aspx "txtSiteUrl=/example.com&submit=查询" > /dev/null
check "each engine counts example.com" 'grep -q "<p>example.com<" $tmp/page && [ $(grep -c "<td>$(grep -c example.com stubs/index.txt)</td>" $tmp/page) = 10 ]'
open Nsearch/alexaRank.aspx > /dev/null
open Nsearch/alexaRank.aspx "SiteUrl=example.com&Button1=查询" > /dev/null
check "alexaRank shows the graph" 'grep -q "graph?.*u=example.com\"" $tmp/page'
echo "$pass passed, $fail failed"
[ $fail = 0 ]
